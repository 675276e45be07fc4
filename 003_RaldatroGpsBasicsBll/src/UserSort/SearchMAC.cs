using System;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SearchMAC
    {
        public SearchMACDto SearchMACInfo(Guid school_id, string imei, string type)
        {
            try
            {
                if (imei.Length < 5)
                {

                    return null;
                }
                var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var IRepositoryGpsUserSort = IRepositoryFactory.CreateGpsUserSort();
                var Operator = IRepositoryFactory.CreateGpsUser();
                var _GpsEquipmentBll = new GpsEquipmentBll();

                var UserList = Operator.Query().Where(c => c.macid.Contains(imei)).ToList();
                GpsUser GpsUser = null;
                GpsUserSort Usersort = null;
                bool flag = false;
                foreach (var p in UserList)
                {
                    if (p == null)
                    {
                        continue;
                    }
                    var Sort = IRepositoryGpsUserSort.Load(p.SortID);
                    if (Sort == null)
                    {
                        continue;
                    }
                    //遍历登录角色Id、创建人ID和所在节点Id
                    if (Sort.IsOwnOrParentId(school_id))
                    {
                        GpsUser = p; Usersort = Sort; flag = true; break;
                    }
                }

                if (!flag)
                    return null;

                var GpsEquipment = _GpsEquipmentBll.LoadOrDefault(GpsUser.macid);
                SearchMACDto SearchMAC = new SearchMACDto()
                {
                    school_id = Usersort.Id,
                    sim_id = GpsUser.macid,
                    company = Usersort.deptname,
                    userNames = GpsUser.fullName,
                    phone_num = GpsUser.sim,
                    sale_time = "",
                    service_flag = "null",
                    out_time = GpsUser.out_time.ToShortDateString(),
                    create_time = GpsUser.AddTime,
                    remark = GpsUser.remark,
                    userID = GpsUser.Id,
                    mactype = GpsEquipment.macname,
                    expire_date = GpsUser.blockdate.ToShortDateString(),
                    timeZone=GpsEquipment.timeZone
                };
                return SearchMAC;
            }
            catch (Exception ex)
            {
                Logger.Error("搜索设备(返回一个)只通过设备号 Bll", ex);
            }
            return null;
        }
    }
}
