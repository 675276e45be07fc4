/*
 * Carries one OBD code record with an int id and descriptions in two fields, one suffixed _en.
 */
namespace Raldatro.LocationService.Dtos.CarHardWare
{
    public class GetCurCodeDto
    {
        public int id { get; set; }
        public string obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
        public string obddescription_en { get; set; }
    }
}
