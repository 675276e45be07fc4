/*
 * Carries defenceStatus and gpsOnOff as strings, both defaulting to "0" in the constructor.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetUserStatusDto
    {
        public GetUserStatusDto()
        {
            defenceStatus = "0";
            gpsOnOff = "0";
        }
        public string defenceStatus { get; set; }

        public string gpsOnOff { get; set; } 
    }
}
