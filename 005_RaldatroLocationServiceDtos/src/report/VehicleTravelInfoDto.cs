namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Mileage (km) and running time (seconds) of a vehicle over a period.
    /// </summary>
    public class VehicleTravelInfoDto
    {
        public double Mil { get; set; }
        public double Duration { get; set; }
    }
}
