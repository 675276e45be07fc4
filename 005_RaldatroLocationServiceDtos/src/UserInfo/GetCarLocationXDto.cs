namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Position row of a vehicle for an outside platform; every field is text.
    /// </summary>
    public class GetCarLocationXDto
    {
        public string Vehicle { get; set; }
        public string VehicleID { get; set; }
        public string GPSTime { get; set; }
        public string Speed { get; set; }
        public string Odometer { get; set; }
        public string Lat { get; set; }
        public string Lon { get; set; }
        public string Direction { get; set; }
        public string Status { get; set; }
        public string PlaceName { get; set; }
        public string Provice { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string RoadName { get; set; }
        public string AreaName { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string Lat02 { get; set; }
        public string Lon02 { get; set; }
        public string Time1 { get; set; }
        public string Time2 { get; set; }
        public string Time3 { get; set; }
        public string Time4 { get; set; }
    }
}
