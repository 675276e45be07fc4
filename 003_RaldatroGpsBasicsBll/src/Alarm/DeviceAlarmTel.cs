/*
 * Reads and writes a device's SMS and phone alarm settings, stored in the push config keyed by the
 * device's macid. The login account's sort record decides access. Only a sort with deepth 1 may
 * change the push count, and the Get method reports that same condition as HasPermission.
 */
using System;
using System.Collections.Generic;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationExpandService.Address;

using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsModel.Push;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.Alarm
{
    /// <summary>
    /// 设置设备报警短信电话
    /// </summary>
    public class DeviceAlarmTel
    {
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="login_id">该账号ID</param>
        /// <param name="custId">设置的账户ID</param>
        /// <param name="times">设置的报警次数</param>
        /// <param name="alarmTel">设置的报警手机号码</param>
        /// <returns>1.成功 0.失败</returns>
        public int Set(Guid login_id, Guid custId, string times, string alarmTel)
        {
            // Stays 0 when the login sort or the customer is not found, which the callers read as
            // failure.
            int count = 0;
            IRepositoryFactory repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRep = repoFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> gpsUserSortRep = repoFactory.CreateGpsUserSort();
            GpsUserSort login_sort = gpsUserSortRep.Load(login_id);
            if (login_sort == null)
                return count;
            GpsUser gpsUser = gpsUserRep.Load(custId);
            if (gpsUser == null)
                return count;

            IRepositoryLoad<GpsUserPushConfig, string> gpsPushConfigRep = repoFactory.CreateGpsUserPushConfig();
            // LoadOrAdd gives a config even when the macid has none yet, so the update below
            // always has a target.
            GpsUserPushConfig config = new Raldatro.GpsBasicsBll.UserInfo.GpsUserPushConfigBll().LoadOrAdd(gpsUser.macid);
            if (login_sort.deepth == 1)
                config.TelPushCount = int.Parse(times);
            // Any earlier push type list is replaced with just the overspeed and vibration alarm
            // types.
            config.TelPushTypes = new List<byte>() { (byte)PushSmsTypeEnum.超速报警, (byte)PushSmsTypeEnum.震动报警 };
            config.PushTel = alarmTel;
            gpsPushConfigRep.Update(config);

            // Update only stages the change; the commit persists it, and its return value becomes
            // the result.
            return repoFactory.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="login_id">该登录账号ID</param>
        /// <param name="custId">设备的客户ID</param>
        /// <returns></returns>
        public DeviceAlarmInfoDto Get(Guid login_id, Guid custId)
        {
            IRepositoryFactory repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRep = repoFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> gpsUserSortRep = repoFactory.CreateGpsUserSort();
            GpsUserSort login_sort = gpsUserSortRep.Load(login_id);
            // An empty DTO is returned when either the login sort or the customer is missing.
            if (login_sort == null)
                return new DeviceAlarmInfoDto();
            GpsUser gpsUser = gpsUserRep.Load(custId);
            if (gpsUser == null)
                return new DeviceAlarmInfoDto();
            // LoadOrDefault is used so that reading settings does not create a config record.
            GpsUserPushConfig config = new Raldatro.GpsBasicsBll.UserInfo.GpsUserPushConfigBll().LoadOrDefault(gpsUser.macid);
            return new DeviceAlarmInfoDto { Times = config.TelPushCount, AlarmTel = config.PushTel, HasPermission = login_sort.deepth==1 ?true:false };
        }
    }
}
