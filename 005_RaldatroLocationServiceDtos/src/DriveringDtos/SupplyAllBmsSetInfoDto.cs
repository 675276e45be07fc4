/*
 * Carries a single string setting named DHON, null unless assigned.
 */
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class SupplyAllBmsSetInfoDto
    {
        public string DHON { get; set; }
    }
}
