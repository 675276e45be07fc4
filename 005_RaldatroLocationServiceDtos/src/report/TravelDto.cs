namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// One stop of a vehicle: where and when it stopped and for how many seconds.
    /// </summary>
    public class TravelDto
    {
        public int id { get; set; }
        public string fullName { get; set; }
        public string beginDate { get; set; }
        public string endDate { get; set; }
        public long beginDateL { get; set; }
        public long endDateL { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }
        public double olat { get; set; }
        public double olon { get; set; }
        public int second { get; set; }
        public string stopCar { get; set; }
    }
}
