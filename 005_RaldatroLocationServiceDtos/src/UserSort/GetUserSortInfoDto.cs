using Raldatro.GpsModel.User;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 获取企业个人账户管理数据的dto
    /// </summary>
    public class GetUserSortInfoDto
    {
    }
}
