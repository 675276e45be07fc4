using Raldatro.LocationService.Dtos.UserInfo;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取登录的客户账户信息（设备账户见UserInfo.GetUserInfoBll）
    /// </summary>
    public class GetUserSortInfoBll
    {
        /// <summary>
        /// 客户账户的登录名、名称与电话；SortID为账户本身。账户不存在时为null
        /// </summary>
        public GetCurrentLoginObjDto GetUserSortById(Guid id)
        {
            var sort = new GpsUserSortBll().Load(id);
            if (sort == null)
                return null;
            return new GetCurrentLoginObjDto
            {
                id = sort.Id,
                SortID = sort.Id,
                username = sort.username,
                fullName = sort.deptname,
                tel = sort.tel,
                sim = "",
                macid = "",
                platenumber = ""
            };
        }
    }
}
