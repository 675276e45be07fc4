/*
 * Stores and reads the rescue and appointment phone numbers kept on a user group's configuration
 * record. The setter updates the config returned by GpsUserSortConfigBll.LoadOrAdd and commits
 * through the factory's unit of work. The app getter resolves the group from either an enterprise
 * id or a user's SortID, and it may take the numbers from the parent group instead. The web getter
 * reads the config for the given id directly.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 4s店救援电话和预约电话Bll层
    /// </summary>
    public class ShopTelBll
    {
        /// <summary>
        /// 设置4s店救援电话和预约电话
        /// </summary>
        /// <param name="id"></param>
        /// <param name="rescueTel"></param>
        /// <param name="orderTel"></param>
        /// <returns></returns>
        public bool SetRescueAndAppointmentTel(Guid id, string rescueTel, string orderTel)
        {
            var fact = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = fact.CreateGpsUserSortConfig();
            // The config comes from LoadOrAdd but is saved through this factory's repository, and
            // true means the commit changed at least one row.
            var bll = new GpsUserSortConfigBll().LoadOrAdd(id);
            bll.RescueTel = rescueTel;
            bll.OrderTel = orderTel;
            rep.Update(bll);
            return fact.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// 获取4s店救援电话和预约电话
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RescueAndAppointmentTelDto GetRescueAndAppointmentTel(Guid id, LoginTypeEnum loginType)
        {
            var fact = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = fact.CreateGpsUserSort();
            var userBll = new GpsUserBll();
            GpsUserSort gpsUserSort = new GpsUserSort();
            GpsUserSortConfig gpsUserSortConfig = new GpsUserSortConfig();
            // For an enterprise login the id is itself the group id. Otherwise it is a user id,
            // and that user's SortID selects both the config and the group.
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                gpsUserSortConfig = new GpsUserSortConfigBll().LoadOrAdd(id);
                gpsUserSort = rep.Load(id);
            }
            else
            {
                // 获取传下来id的归属用户的id
                var user = userBll.LoadById(id);
                gpsUserSortConfig = new GpsUserSortConfigBll().LoadOrAdd(user.SortID);
                gpsUserSort = rep.Load(user.SortID);
            }
            // 取的上级
            var sortModel = rep.Load(gpsUserSort.ParentID);
            // When the parent group's grade is 3 or 7, the parent's numbers replace the group's
            // own; any other grade keeps the group's config.
            if (sortModel.grade == 3 || sortModel.grade == 7)
            {
                gpsUserSortConfig = new GpsUserSortConfigBll().LoadOrAdd(gpsUserSort.ParentID);
            }
            RescueAndAppointmentTelDto rescueAndAppointmentTelDto = new RescueAndAppointmentTelDto()
            {
                RescueTel = gpsUserSortConfig.RescueTel.TrimNull(),
                OrderTel = gpsUserSortConfig.OrderTel.TrimNull()
            };
            return rescueAndAppointmentTelDto;
        }

        /// <summary>
        /// 获取4s店救援电话和预约电话
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RescueAndAppointmentTelDto GetRescueAndAppointmentTelForWeb(Guid id)
        {
            // Unlike the app getter, this uses the id as the group id directly, with no login-type
            // check and no parent lookup.
            var gpsUserSortConfig = new GpsUserSortConfigBll().LoadOrAdd(id);
            RescueAndAppointmentTelDto rescueAndAppointmentTelDto = new RescueAndAppointmentTelDto()
            {
                RescueTel = gpsUserSortConfig.RescueTel.TrimNull(),
                OrderTel = gpsUserSortConfig.OrderTel.TrimNull()
            };
            return rescueAndAppointmentTelDto;
        }
    }
}
