/*
 * Records one vehicle passage through a custom area; every field, including time, coordinates and
 * odometer, is a string, so consumers must parse the values themselves.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetVechilesInOutAreaInfoDto
    {
        public string Vehicle { set; get; }
        public string GPSTime { set; get; }
        public string Lon { set; get; }
        public string Lat { set; get; }
        public string CustomArea { set; get; }
        public string PassType { set; get; }
        public string CategoryName { set; get; }
        public string AreaCode { set; get; }
        public string Odometer { set; get; }
        public string AreaID { set; get; }
    }
}
