namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Mileage report row of one device.
    /// </summary>
    public class Records
    {
        public int id { get; set; }
        public string userId { get; set; }
        public string macid { get; set; }
        public string fullname { get; set; }
        public double mil { get; set; }
        public int chaoSuCounts { get; set; }
        public int stopCount { get; set; }
        public double PFencIn { get; set; }
        public double PFencOuter { get; set; }
    }
}
