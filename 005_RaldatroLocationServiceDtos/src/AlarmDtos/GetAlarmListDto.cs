namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// Alarm of a device for the WeChat page; Ptime is the alarm time as stored.
    /// </summary>
    public class GetAlarmListDto
    {
        public string Macid { get; set; }
        public string FullName { get; set; }
        public int Classify { get; set; }
        public int Dir { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public long Ptime { get; set; }
        public double Speed { get; set; }
        public string Notea { get; set; }
    }
}
