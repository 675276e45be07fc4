namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// Alarm of a tracker; ptime is the alarm time as stored.
    /// </summary>
    public class TrackerAlarmDto
    {
        public string id { get; set; }
        public string fullName { get; set; }
        public byte classfiy { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }
        public long ptime { get; set; }
        public double speed { get; set; }
        public string Notea { get; set; }
    }
}
