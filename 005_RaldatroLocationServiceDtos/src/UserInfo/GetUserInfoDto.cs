/*
 * Declares an empty class with no members; instances carry no data.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
   public class GetUserInfoDto
    {
    }
}
