namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// A place where a vehicle usually stays, as entered on the map of MapType.
    /// </summary>
    public class AddResidentDto
    {
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string MapType { get; set; }
        public string ResidenceName { get; set; }
        public int ResidenceType { get; set; }
        public int Radius { get; set; }
        public string Remarks { get; set; }
    }
}
