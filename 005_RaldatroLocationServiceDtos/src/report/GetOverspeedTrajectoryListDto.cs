namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Overspeed point of a device; GpsTime is in milliseconds.
    /// </summary>
    public class GetOverspeedTrajectoryListDto
    {
        public int Id { get; set; }
        public string MacidName { get; set; }
        public long GpsTime { get; set; }
        public double Speed { get; set; }
        public string State { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
    }
}
