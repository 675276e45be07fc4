/*
 * Carries a single RC string value, null unless a caller sets it.
 */
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class SupplyGetBmsInfoDto
    {
        public string RC { get; set; }
    }
}
