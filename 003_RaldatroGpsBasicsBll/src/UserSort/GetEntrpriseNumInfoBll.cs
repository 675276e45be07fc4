/*
 * Assembles the summary for one enterprise group. It loads the group by id, looks up the role
 * matching the group's grade to get its translated name, and asks GpsUserSortBll for the group's
 * device counts. GetEntrprise forwards only school_id to GetEntrpriseNumInfo.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetEntrpriseNumInfoBll
    {
        public LocationService.Dtos.UserSort.GetEntrpriseNumInfoDto GetEntrprise(System.Guid id, System.Guid school_id)
        {
            return GetEntrpriseNumInfo(school_id);
        }

        public LocationService.Dtos.UserSort.GetEntrpriseNumInfoDto GetEntrpriseNumInfo(System.Guid school_id)
        {
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = RepostiryFactory.CreateGpsUserSort();

            GpsModel.GpsUserSort dept = gpsUserSortRepository.Load(school_id);
            System_RoleBll roleBll = new System_RoleBll();
            // The grade is shown as the role's Translation text rather than the raw grade number.
            var sroleitem = roleBll.LoadByUserType(dept.grade);

            GpsUserSortBll sortBll = new GpsUserSortBll();
            var userSortCount = sortBll.GetUserSortCount(dept.Id);
            return new LocationService.Dtos.UserSort.GetEntrpriseNumInfoDto()
            {
                id = dept.Id,
                login_name = dept.username,
                grade = sroleitem.Translation,
                name = dept.deptname,
                address = dept.addr == null ? "" : dept.addr,
                contact = dept.contact == null ? "" : dept.contact,
                phone = dept.tel == null ? "" : dept.tel,
                total = (int)(userSortCount.totalMacCount),//客户总数
                //设备总额度=自有额度+平台给的额度+供应商给的额度
                TotalQuantity = userSortCount.EquipmentTotalQuantity,
                selfNum = 0,//自有额度，
                flatNum = 0,//平台额度
                supplyNum = 0,//供应商额度
                user_pic = "",
                balance = 0.0M,
            };
        }
    }
}
