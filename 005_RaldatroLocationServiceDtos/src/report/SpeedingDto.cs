namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// One overspeed episode of a vehicle: its start and end in local time, the speed and the length in seconds.
    /// </summary>
    public class SpeedingDto
    {
        public int id { get; set; }
        public string fullName { get; set; }
        public string beginDate { get; set; }
        public string endDate { get; set; }
        public double speed { get; set; }
        public int second { get; set; }
    }
}
