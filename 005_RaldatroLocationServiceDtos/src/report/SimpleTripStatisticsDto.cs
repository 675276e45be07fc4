namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Driving figures of a vehicle next to the city averages (the Scity fields).
    /// </summary>
    public class SimpleTripStatisticsDto
    {
        public string Mil { get; set; }
        public string Duration { get; set; }
        public double Idling { get; set; }
        public double AccelerateTime { get; set; }
        public double SlowDownTime { get; set; }
        public int AvgSpeed { get; set; }
        public string FuelHKM { get; set; }
        public double TotalPrice { get; set; }
        public string MoneyHKM { get; set; }
        public string ScityFuelHKM { get; set; }
        public string ScityIdling { get; set; }
        public string ScityAccelerateTime { get; set; }
        public string ScitySlowDownTime { get; set; }
        public string ScityAvgSpeed { get; set; }
    }
}
