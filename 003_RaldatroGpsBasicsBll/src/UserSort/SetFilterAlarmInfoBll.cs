/*
 * Sets the list of alarm types to filter, either on a sort (enterprise login) or on a single
 * device's GpsEquipment. Both paths parse the same comma-separated list of integers and save it
 * with one commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 设置预警过滤类型
    /// </summary>
    public class SetFilterAlarmInfoBll
    {
        public int? SetFilterAlarm(Guid userid, LoginTypeEnum loginType, string alarmType)
        {
            int? result = 0;
            // ENTERPRISE logins treat userid as a GpsUserSort id; every other login type treats it
            // as a GpsUser id.
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                result = SetFilterAlarmInfoSort(userid, alarmType);
            }
            else
            {
                result = SetFilterAlarmInfoUser(userid, alarmType);
            }
            return result;
        }

        /// <summary>
        /// 设置报警信息-普通客户
        /// </summary>
        private int SetFilterAlarmInfoSort(Guid sotid, string alarmType)
        {
            IRepositoryFactory rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> iGpsUserSortRepository = rp.CreateGpsUserSort();
            var gpsUserSort = iGpsUserSortRepository.Load(sotid);
            // A null or empty alarmType leaves the existing filter list as it is, but the record
            // is still updated and committed.
            if (!String.IsNullOrEmpty(alarmType))
            {
                List<string> strtypeList = alarmType.Split(',').ToList();
                gpsUserSort.filterAlarmTypes = new List<int>();
                for (int i = 0; i < strtypeList.Count; i++)
                {
                    // Empty entries are skipped, so "3,,5" gives [3, 5]; a non-numeric entry makes
                    // int.Parse throw, and nothing here catches it.
                    if (strtypeList[i] != "") gpsUserSort.filterAlarmTypes.Add(int.Parse(strtypeList[i]));
                }
            }
            iGpsUserSortRepository.Update(gpsUserSort);

            return rp.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 设置报警信息-账户
        /// </summary>
        private int SetFilterAlarmInfoUser(Guid user_id, string alarmType)
        {
            IRepositoryFactory rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsEquipment, string> iGpsEquipmentRepository = rp.CreateGpsEquipment();
            var gpsUser = rp.CreateGpsUser().Load(user_id);
            GpsEquipmentBll bllEquipment = new GpsEquipmentBll();
            // The filter is kept on the device's equipment record, found through the user's macid.
            var gpsEquipment = bllEquipment.LoadOrDefault(gpsUser.macid);
            if (!String.IsNullOrEmpty(alarmType))
            {
                List<string> strtypeList = alarmType.Split(',').ToList();
                gpsEquipment.filterAlarmTypes = new List<int>();
                for (int i = 0; i < strtypeList.Count; i++)
                {
                    // Uses the same parsing rules as the sort path: "1,2," becomes [1, 2], and the
                    // new list replaces the old one.
                    if (strtypeList[i] != "") gpsEquipment.filterAlarmTypes.Add(int.Parse(strtypeList[i]));
                }
            }
            iGpsEquipmentRepository.Update(gpsEquipment);

            return rp.GetUnitOfWork().Commit();
        }
    }
}
