/*
 * Declares no members, so an instance carries no data.
 */
namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    public class WeChatAlarmInfoDto
    {
    }
}
