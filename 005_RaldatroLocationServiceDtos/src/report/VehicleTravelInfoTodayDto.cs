namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Today's figures of a vehicle with its latest signal and power values.
    /// </summary>
    public class VehicleTravelInfoTodayDto
    {
        public double Mil { get; set; }
        public double Duration { get; set; }
        public double Bettery { get; set; }
        public int GpsNum { get; set; }
        public int GsmNum { get; set; }
        public double Power { get; set; }
        public long HeartTime { get; set; }
    }
}
