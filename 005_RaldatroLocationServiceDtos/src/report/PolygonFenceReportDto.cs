namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Polygon fence entry or exit of a device; Addtime is Unix milliseconds.
    /// </summary>
    public class PolygonFenceReportDto
    {
        public int Id { get; set; }
        public string Customer { get; set; }
        public string Macid { get; set; }
        public string FullName { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public double Speed { get; set; }
        public double Dir { get; set; }
        public string EnclosureName { get; set; }
        public int Enclosure { get; set; }
        public int Event { get; set; }
        public long Addtime { get; set; }
    }
}
