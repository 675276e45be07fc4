/*
 * Declares no members; its constructor is empty and sets nothing.
 */
namespace Raldatro.LocationService.Dtos.FranchiseeDtos
{
    public class FranchiseeDto
    {
        public FranchiseeDto()
        {
            
        }
    }
}
