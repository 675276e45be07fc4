using Raldatro.GpsModel;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Polygon fence entry or exit of a device as text, for the export.
    /// </summary>
    public class PolygonFenceReportDto1
    {
        public int NumberId { get; set; }
        public string id { get; set; }
        public string macid { get; set; }
        public string fullName { get; set; }
        public string lat { get; set; }
        public string lon { get; set; }
        public string speed { get; set; }
        public string dir { get; set; }
        public string enclosureId { get; set; }
        public string enclosureName { get; set; }
        public string enclosureState { get; set; }
        public string addtime { get; set; }
        public EnclosureType state { get; set; }
    }
}
