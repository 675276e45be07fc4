/*
 * Declares no members; its empty constructor leaves nothing to set.
 */
namespace Raldatro.LocationService.Dtos.GpsSIM
{
    public class GetSimInfoDto
    {
        public GetSimInfoDto()
        {
            
        }
    }
}
