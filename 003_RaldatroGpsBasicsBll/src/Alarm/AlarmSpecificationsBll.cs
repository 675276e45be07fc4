/*
 * Builds a time-ordered list of alarm records for a set of devices by merging stored history
 * warnings with cached real-time warnings, then joining each warning to its user and equipment.
 * GetAlarmSpecificationsList always reads history through GetHisWarnList. It reads real time
 * through GetRealTimeWarnList only when the requested end time is close to the current UTC hour.
 * Both readers keep only warnings whose Classify is in alarmType and whose PTime falls inside the
 * window. GetMacs separately resolves the macid values that belong to a user.
 */
using Raldatro.Framework.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Optimization.Alarm;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class AlarmSpecificationsBll
    {
        /// <summary>
        /// 获取GPSMAC
        /// </summary>
        /// <param name="usersortId"></param>
        /// <param name="userId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<string> GetMacs(Guid usersortId, Guid userId, string type, string fullName)
        {
            IRepositoryFactory repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRep = repoFactory.CreateGpsUser();
            List<string> macids = new List<string>();
            // The comparison is exact and case-sensitive. For "USER" only the user id must match;
            // any other type also requires the sort id to match, so a user outside the given sort
            // yields an empty list.
            if (type == "USER")
            {
                macids = gpsUserRep.Query().Where(o => o.Id == userId).Select(o => o.macid).ToList();
            }
            else
            {
                macids = gpsUserRep.Query().Where(o => o.SortID == usersortId && o.Id == userId).Select(o => o.macid).ToList();
            }
            return macids;
        }

        /// <summary>
        /// 报警规范
        /// </summary>
        /// <param name="macids">macid列表</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="alarmType">报警类型</param>
        /// <returns></returns>
        public IEnumerable<AlarmSpecificationsDto> GetAlarmSpecificationsList(IEnumerable<string> macids, DateTime startTime, DateTime endTime, double timezone, HashSet<int> alarmType, Guid userSortId, Guid userId, LoginTypeEnum loginType)
        {
            GpsUserBll userBll = new GpsUserBll();
            // Keyed by macid; warnings whose macid has no entry here are dropped while the rows
            // are built.
            Dictionary<string, GpsUser> dict = userBll.LoadDictByMacids(macids.ToArray());
            GpsEquipmentBll equipmentBll = new GpsEquipmentBll();
            List<AlarmSpecificationsDto> alarmSpecificDto = new List<AlarmSpecificationsDto>();
            List<GpsWarn> warnList = new List<GpsWarn>();
            //获取历史报警列表

            warnList.AddRange(GetHisWarnList(macids, startTime, endTime, timezone, alarmType));
            EquipmentKey key = new EquipmentKey();
            List<GpsWarn> warnRealList = new List<GpsWarn>();
            var nowTime = key.GetTimeHH(DateTime.UtcNow);
            var endTimeHH = key.GetTimeHH(endTime);
            // Both times pass through GetTimeHH, and endTime is compared as given against UTC now.
            // If nowTime is 10:00 and endTimeHH is 09:00, the difference is 1 and real-time rows
            // are read; 08:00 gives 2 and they are skipped. A future endTime gives a negative
            // difference, so real-time rows are read.
            if (nowTime.Subtract(endTimeHH).TotalHours <= 1)
            {
                //获取实时报警列表

                warnRealList.AddRange(GetRealTimeWarnList(macids, startTime, endTime, alarmType));
            }
            warnList.AddRange(warnRealList);

            #region 生成数据

            // Holds equipment per macid for this call, so LoadOrDefault runs once per device that
            // loads. A null result is not stored, so the lookup repeats for each row of that
            // device.
            Dictionary<string, GpsEquipment> equipmentDict = new Dictionary<string, GpsEquipment>();
            int i = 0;
            foreach (var row in warnList)
            {
                // Warnings with a zero or negative Classify never produce a row.
                if (row.Classify <= 0)
                {
                    continue;
                }
                GpsUser userAdnpermission;
                if (!dict.TryGetValue(row.Macid, out userAdnpermission))
                {
                    continue;
                }
                GpsEquipment equipment;
                if (!equipmentDict.TryGetValue(row.Macid, out equipment))
                {
                    equipment = equipmentBll.LoadOrDefault(row.Macid);
                    if (equipment == null)
                    {
                        continue;
                    }
                    equipmentDict[row.Macid] = equipment;
                }

                // Incremented only for rows that are emitted, so NumberId runs 1..n in warnList
                // order. After the final sort by ptime, the numbers need not be in sequence.
                i++;
                alarmSpecificDto.Add(new AlarmSpecificationsDto()
                {
                    NumberId = i,
                    userid = userAdnpermission.Id,
                    fullname = userAdnpermission.fullName,
                    macid = userAdnpermission.macid,
                    macname = equipment.macname,
                    addtime = row.AddTime.GetDateTime().AddHours(timezone),
                    classify = row.Classify,
                    id = row.Id,
                    lon = row.Lon,
                    lat = row.Lat,
                    ptime = row.PTime.GetDateTime().AddHours(timezone),
                    speed = row.Speed,
                    Notea = row.Notea,
                });
            }
            #endregion
            // OrderByDescending is deferred, so the sort runs each time the caller enumerates the
            // result.
            IEnumerable<AlarmSpecificationsDto> alarmSpecificDtoList = alarmSpecificDto.OrderByDescending(row => row.ptime);
            return alarmSpecificDtoList;
        }
        /// <summary>
        /// 获取报警列表
        /// </summary>
        /// <param name="macids">GPS MAc</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="alarmType">报警类型</param>
        /// <returns></returns>
        public List<GpsWarn> GetRealTimeWarnList(IEnumerable<string> macids, DateTime startTime, DateTime endTime, HashSet<int> alarmType)
        {
            List<GpsWarn> warnList = new List<GpsWarn>();
            EquipmentKey key = new EquipmentKey();
            GpsWarningBll bll = new GpsWarningBll();
            foreach (string macid in macids)
            {
                // One call to Get is made per cache key; a null result means nothing is cached
                // under that key and the key is skipped.
                List<string> cacheKeyList = key.GetCacheKey(macid, startTime, endTime);
                foreach (string cacheKey in cacheKeyList)
                {
                    List<GpsWarn> rows = bll.Get(cacheKey);
                    if (rows == null)
                    {
                        continue;
                    }
                    foreach (var dr in rows)
                    {
                        // Both bounds are inclusive: a PTime equal to Extend.GetTime(startTime) or
                        // Extend.GetTime(endTime) is kept. The time filter runs per row here,
                        // whereas GetHisWarnList filters by time only after collecting every row.
                        if (!alarmType.Contains(dr.Classify) || dr.PTime < Extend.GetTime(startTime) || dr.PTime > Extend.GetTime(endTime))
                        {
                            continue;
                        }
                        warnList.Add(dr);
                    }
                }
            }
            return warnList;
        }
        /// <summary>
        /// 获取历史报警列表 
        /// </summary>
        /// <param name="macids">MAC列表</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="timezone">时区</param>
        /// <param name="alarmType">报警类型</param>
        /// <returns></returns>
        public List<GpsWarn> GetHisWarnList(IEnumerable<string> macids, DateTime startTime, DateTime endTime, double timezone, HashSet<int> alarmType)
        {
            GpsWarningBll bll = new GpsWarningBll();
            List<GpsWarn> warnList = new List<GpsWarn>();
            EquipmentKey key = new EquipmentKey();
            foreach (var macid in macids)
            {
                // Groups the keys for this macid by a DateTime. Each group selects its own history
                // repository and is loaded in one call with all of its keys.
                Dictionary<DateTime, List<string>> dayListDict = key.GetDayKey(macid, startTime, endTime);
                foreach (var dictDr in dayListDict)
                {
                    // The factory is resolved once per day group, and CreateGpsWarningHis is given
                    // that group's DateTime.
                    IRepositoryFactory repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    IRepositoryLoad<GpsWarningHis, string> gpsWarnHisRep = repoFactory.CreateGpsWarningHis(dictDr.Key);
                    var rows = gpsWarnHisRep.Load(dictDr.Value.ToArray());
                    foreach (var warnHis in rows)
                    {
                        // History records with no Data contribute nothing.
                        if (warnHis.Data == null)
                        {
                            continue;
                        }
                        foreach (var dr in warnHis.Data)
                        {
                            if (!alarmType.Contains(dr.Classify))
                            {
                                continue;
                            }
                            warnList.Add(dr);
                        }
                    }
                }
            }
            // Applied once over all collected rows, using the same inclusive bounds as the
            // real-time reader; only rows that already passed the alarmType check reach this
            // filter.
            List<GpsWarn> warnListNew = warnList.Where(c => c.PTime >= Extend.GetTime(startTime) && c.PTime <= Extend.GetTime(endTime)).ToList();
            return warnListNew;
        }
    }
}
