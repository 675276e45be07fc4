/*
 * Holds up to three SOS phone numbers as num1 to num3 strings.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SOSTelDto
    {
        public string num1 { set; get; }
        public string num2 { set; get; }
        public string num3 { set; get; }
    }
}
