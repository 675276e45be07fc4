namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Trip totals of one device.
    /// </summary>
    public class StrokeStatisCountDto
    {
        public int NumberId { get; set; }
        public string fullName { get; set; }
        public int RunCount { get; set; }
        public double distance { get; set; }
        public double totalfuelUsed { get; set; }
        public double RunTime { get; set; }
        public int emergencyBrakeTimes { get; set; }
        public int emergencySpeedupTimes { get; set; }
        public string RunData { get; set; }
    }
}
