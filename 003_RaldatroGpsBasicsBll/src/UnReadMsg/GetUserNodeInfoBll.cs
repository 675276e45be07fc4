using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UnReadMsg
{
    /// <summary>
    /// 获取用户节点信息：客户名下的设备
    /// </summary>
    public class GetUserNodeInfoBll
    {
        /// <summary>
        /// userid名下的设备；userid须是登录账户本身或其下级，否则为空集合。
        /// product_type不为空时只取该设备类型
        /// </summary>
        public List<GetUserNodeInfoDto> GetUserNode(Guid userid, Guid loginId, string product_type)
        {
            var result = new List<GetUserNodeInfoDto>();
            var sort = new GpsUserSortBll().Load(userid);
            if (sort == null || !sort.IsOwnOrParentId(loginId))
                return result;
            var users = new GpsUserBll().LoadByUserSort(userid).Values.ToList();
            var equipments = new GpsEquipmentBll().LoadOrDefaultDict(users.Select(row => row.macid).ToArray());
            foreach (var user in users)
            {
                var equipment = equipments[user.macid];
                if (!string.IsNullOrEmpty(product_type) && equipment.macname != product_type)
                    continue;
                result.Add(new GetUserNodeInfoDto
                {
                    cust_id = user.SortID,
                    imei = user.macid,
                    mactype = equipment.macname,
                    expire_date = user.out_time.ToString("yyyy-MM-dd"),
                    timeZone = equipment.timeZone,
                    platenumber = user.platenumber
                });
            }
            return result;
        }
    }
}
