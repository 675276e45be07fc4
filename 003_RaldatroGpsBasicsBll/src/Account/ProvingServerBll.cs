/*
 * Decides whether a device may be served from its GpsUser dates and its equipment ViewFlag, and
 * whether an apply id's sort covers a device's sort. The ProvingDeviceExpire overloads load the
 * GpsUser by macid or by id and pass it to DeviceExpire. Both DeviceExpire overloads apply one
 * rule: one loads the equipment itself, the other takes it from the caller.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Account
{
    /// <summary>
    /// 验证设备有效性
    /// </summary>
    public class ProvingServerBll
    {
        /// <summary>
        /// 验证设备是否过期
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public static bool ProvingDeviceExpire(string macid)
        {
            var macidBll = new GpsUserBll();
            var macidInfo = macidBll.LoadByMacid(macid);
            return DeviceExpire(macidInfo);
        }
        /// <summary>
        /// 验证设备是否过期VMS6.0
        /// </summary>
        public static bool ProvingDeviceExpire(Guid id)
        {
            var macidBll = new GpsUserBll();
            var macidInfo = macidBll.LoadById(id);
            return DeviceExpire(macidInfo);
        }

        /// <summary>
        /// 验证设备是否过期，true：过期，false：没过期
        /// </summary>
        /// <param name="macidInfo"></param>
        /// <returns></returns>
        public static bool DeviceExpire(GpsUser macidInfo)
        {
            // With no equipment row, the ViewFlag check is skipped and only the dates decide.
            var equipment = new GpsEquipmentBll().LoadOrDefault(macidInfo.macid);
            if (equipment != null)
            {
                // A missing ViewFlag counts as false, so equipment with no flag takes the early
                // true return just like equipment flagged false.
                var viewFlag = equipment.ViewFlag == null ? false : (bool)equipment.ViewFlag;
                if (!viewFlag)
                    return true;
            }
            // The earlier of blockdate and out_time is the deadline, and the result is true while
            // that deadline is still after the current UTC time. Example: blockdate next week and
            // out_time yesterday give yesterday, so the result is false.
            var newmacid = macidInfo.blockdate <= macidInfo.out_time ? macidInfo.blockdate : macidInfo.out_time;
            return newmacid > DateTime.UtcNow;
        }
        /// <summary>
        /// 验证设备是否过期，true：过期，false：没过期
        /// </summary>
        public static bool DeviceExpire(GpsUser macidInfo, GpsEquipment equipment)
        {
            // Same rule as the overload above, for callers that already hold the equipment; a null
            // equipment skips the ViewFlag check.
            if (equipment != null)
            {
                var viewFlag = equipment.ViewFlag == null ? false : (bool)equipment.ViewFlag;
                if (!viewFlag)
                    return true;
            }
            var newmacid = macidInfo.blockdate <= macidInfo.out_time ? macidInfo.blockdate : macidInfo.out_time;
            return newmacid > DateTime.UtcNow;
        }

        /// <summary>
        /// 验证设备是否终身去过期
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public static bool DeviceLifelongExpire(string macid)
        {
            var macidBll = new GpsUserBll();
            var macidInfo = macidBll.LoadByMacid(macid);
            // True when blockdate is before the fixed UTC cutoff; a blockdate at or after it
            // yields false.
            return macidInfo.blockdate < new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// 验证设备是受理编号是否权限
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="applyId"></param>
        /// <returns></returns>
        public static ApiErrDto ApplyIdPower(string macid, string applyId)
        {
            var gps = new GpsUserBll().LoadByMacid(macid);
            //没有当前设备
            if (gps == null)
                return ApiErrDto.DeviceIDNotFound;
            var staff = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep0 = staff.CreateAppLevel();
            // Only the first app-level row with this ApplyId is used; when there is none,
            // ApplyIdNull is returned before the sort is loaded.
            var app = rep0.Query().Where(o => o.ApplyId == applyId).FirstOrDefault();
            if (app == null)
                return ApiErrDto.ApplyIdNull;
            var userSortBll = new GpsUserSortBll();
            var sort = userSortBll.Load(gps.SortID);
            if (sort == null)
                return ApiErrDto.MacidEmptyError;
            // Success requires the device sort's ParentPath to contain the app's SortId; otherwise
            // NoEquipment is returned.
            return sort.ParentPath.Contains(app.SortId) ? ApiErrDto.sucess : ApiErrDto.NoEquipment;
        }
    }
}
