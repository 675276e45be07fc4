/*
 * Reads and saves the list of alarm type codes that a user chooses to show. Enterprise logins keep
 * the list on a sort config keyed by user id. Other logins resolve the user's device and keep the
 * list on a server config keyed by the device macid. Saving replaces the stored list and commits
 * through the repository factory's unit of work.
 */
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Report
{
    public class AlarmShowBll
    {
        /// <summary>
        /// 获取报警是否显示数据
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<int> GetAlarmShow(Guid userId, LoginTypeEnum loginType)
        {
            // Every loginType other than ENTERPRISE reads the device config here, whereas
            // SaveAlarmShow writes only for ENTERPRISE or USER.
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                GpsUserSortConfigBll gpsUserSortConfigBll = new UserSort.GpsUserSortConfigBll();
                GpsUserSortConfig gpsUserSortConfig = gpsUserSortConfigBll.LoadOrDefault(userId);
                return gpsUserSortConfig.ShowAlarm;
            }
            else
            {
                GpsUserBll gpsUserBll = new UserInfo.GpsUserBll();
                var gpsUser = gpsUserBll.LoadById(userId);
                GpsUserServerConfigBll gpsUserServerConfigBll = new UserInfo.GpsUserServerConfigBll();
                // The device config is keyed by the macid of the loaded user, not by the user id.
                var gpsUserSortConfig = gpsUserServerConfigBll.LoadOrDefault(gpsUser.macid);
                return gpsUserSortConfig.ShowAlarm;
            }
        }
        /// <summary>
        /// 保存报警显示数据
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="alarmTypes"></param>
        /// <returns></returns>
        public bool SaveAlarmShow(Guid userId,List<int> alarmTypes, LoginTypeEnum loginType)
        {
            // The same factory supplies the update repository and the unit of work, so the commit
            // at the end covers whichever update ran.
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                GpsUserSortConfigBll gpsUserSortConfigBll = new UserSort.GpsUserSortConfigBll();
                GpsUserSortConfig gpsUserSortConfig = gpsUserSortConfigBll.LoadOrAdd(userId);
                var tempRepository = repository.CreateGpsUserSortConfig();
                // The stored list is replaced outright by alarmTypes; it is assigned, not merged.
                gpsUserSortConfig.ShowAlarm = alarmTypes;
                tempRepository.Update(gpsUserSortConfig);
            }
            else if (loginType == LoginTypeEnum.USER)
            {
                GpsUserBll gpsUserBll = new UserInfo.GpsUserBll();
                var gpsUser = gpsUserBll.LoadById(userId);
                GpsUserServerConfigBll gpsUserServerConfigBll = new UserInfo.GpsUserServerConfigBll();
                var gpsUserSortConfig = gpsUserServerConfigBll.LoadOrAdd(gpsUser.macid);
                var tempRepository = repository.CreateGpsUserServerConfig();
                gpsUserSortConfig.ShowAlarm = alarmTypes;
                tempRepository.Update(gpsUserSortConfig);
            }
                // Returns true only when Commit reports a count above zero. For a loginType that
                // is neither ENTERPRISE nor USER, nothing is updated before the commit.
                return repository.GetUnitOfWork().Commit() > 0;
        }
    }
}
