using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 按IMEI、车牌号或SIM卡号查找客户名下的设备
    /// </summary>
    public class SearchDeviceInfoBll
    {
        /// <summary>
        /// 设备与它从schoolId到所属客户的客户链；找不到或设备不在schoolId之下时为null
        /// </summary>
        public SearchDeviceInfoDto SearchDeviceInfo(string info, Guid schoolId)
        {
            if (string.IsNullOrEmpty(info))
                return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var sortRepository = repositoryFactory.CreateGpsUserSort();
            var users = repositoryFactory.CreateGpsUser().Query().Where(row => row.macid == info || row.platenumber == info || row.sim == info).ToList();
            foreach (var user in users)
            {
                var sort = sortRepository.Load(user.SortID);
                if (sort == null || !sort.IsOwnOrParentId(schoolId))
                    continue;
                var result = new SearchDeviceInfoDto();
                // 从设备所属客户往上直到schoolId，结果按上级在前排列
                for (var node = sort; node != null; node = node.Id == schoolId ? null : sortRepository.Load(node.ParentID))
                {
                    result.relation.Insert(0, new UserSortInfoDto
                    {
                        id = node.Id,
                        name = node.deptname,
                        contact = node.contact,
                        phone = node.tel,
                        login_name = node.username,
                        pid = node.ParentID
                    });
                }
                var equipment = new GpsEquipmentBll().LoadOrDefault(user.macid);
                result.detail = new DeviceInfoDto
                {
                    user_id = user.Id,
                    imei = user.macid,
                    user_name = user.fullName,
                    phone_num = user.sim,
                    use_time = user.firstDate.HasValue ? user.firstDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : "",
                    car_num = user.platenumber,
                    mactype = equipment == null ? "" : equipment.macname,
                    remarks = user.remark,
                    expire_date = user.out_time.ToString("yyyy-MM-dd")
                };
                return result;
            }
            return null;
        }
    }
}
