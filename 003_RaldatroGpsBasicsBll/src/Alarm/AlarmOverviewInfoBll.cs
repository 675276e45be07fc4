/*
 * Sums alarm counts per device from hourly count records kept in per-day repositories, and turns
 * the totals into rows for export. Device ids (macids) come from the user repository, either for
 * one user or for all users of a sort. EquipmentKey.GetDayKey gives, per day, the keys of the
 * records to load, and the device or hour is read back out of each record's Id.
 * GetAlarmClassifyCount is the shared merge step that sums classify-type counts into a target
 * dictionary. The overview path groups totals by macid over the whole range, while the index path
 * groups one device's totals by local calendar day; each export localizes type labels through
 * XMLAPI and numbers the rows it keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsModel.Warn;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;

using Raldatro.XMLSystem;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.Alarm
{
    /// <summary>
    /// 报警信息统计
    /// </summary>
    public class AlarmOverviewInfoBll
    {
        #region 报警总览统计

        /// <summary>
        /// 根据用户id查询macid集合
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<string> GetMacs(Guid usersortId, Guid userId, string type)
        {
            IRepositoryFactory dbFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> ReposUsers = dbFactory.CreateGpsUser();
            List<String> macids = new List<String>();
            // Type "USER" selects one user's row by Id, using usersortId as that Id when userId is
            // Guid.Empty; any other type selects every user whose SortID equals usersortId. Each
            // matching row contributes its macid, so no match gives an empty list.
            if (type == "USER")
                macids = ReposUsers.Query().Where(o => o.Id == (userId == Guid.Empty ? usersortId : userId)).Select(o => o.macid).ToList();
            else
                macids = ReposUsers.Query().Where(o => o.SortID == usersortId).Select(o => o.macid).ToList();

            return macids;
        }
        /// <summary>
        /// 根据用户id查询macid集合
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<string> GetMacs(Guid usersortId, Guid userId, string type, string fullName)
        {
            IRepositoryFactory dbFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> ReposUsers = dbFactory.CreateGpsUser();
            List<String> macids = new List<String>();
            // Unlike the three-argument overload, "USER" matches userId only, with no fallback,
            // and the sort branch also requires fullName to match exactly.
            if (type == "USER")
                macids = ReposUsers.Query().Where(o => o.Id == userId).Select(o => o.macid).ToList();
            else
                macids = ReposUsers.Query().Where(o => o.SortID == usersortId && o.fullName == fullName).Select(o => o.macid).ToList();

            return macids;
        }

        /// <summary>
        /// 根据用户id查询macid
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public string GetMacid(Guid userId)
        {
            var obj = new GpsUserBll().LoadById(userId);
            return obj.macid;
        }

        /// <summary>
        /// 查询终端编号
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public string GetFullName(string macid)
        {
            // Looks the user up by macid and returns its fullName, which the overview export uses
            // to label each row.
            var obj = new GpsUserBll().LoadByMacid(macid);
            return obj.fullName;
        }


        /// <summary>
        /// 获取报警总览
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public Dictionary<String, Dictionary<String, int>> GetAlarmOverView(IEnumerable<String> macids, DateTime startTime, DateTime endTime)
        {
            Dictionary<String, Dictionary<String, int>> result = new Dictionary<string, Dictionary<string, int>>();
            Dictionary<DateTime, List<String>> dataKeyValue = new Dictionary<DateTime, List<string>>();
            EquipmentKey dataEquipmentKey = new EquipmentKey();

            // Per-day key lists from every device are merged into one map keyed by day, so the
            // counting step opens one repository per day rather than one per device per day.
            foreach (string macid in macids)
            {
                //报警key 根据时间检索
                Dictionary<DateTime, List<String>> dataQuery = dataEquipmentKey.GetDayKey(macid, startTime, endTime);
                foreach (KeyValuePair<DateTime, List<String>> item in dataQuery)
                {
                    if (!dataKeyValue.ContainsKey(item.Key))
                        dataKeyValue.Add(item.Key, new List<String>());
                    // AddRange appends, so keys from two devices on the same day end up in one
                    // list for that day.
                    dataKeyValue[item.Key].AddRange(item.Value);
                }
            }
            return GetAlarmCountNew(dataKeyValue);
        }

        /// <summary>
        /// 获取统计类型
        /// </summary>
        /// <param name="dataKeyValue"></param>
        /// <returns></returns>
        public Dictionary<String, Dictionary<String, int>> GetAlarmCountNew(Dictionary<DateTime, List<String>> dataKeyValue)
        {
            Dictionary<String, Dictionary<String, int>> result = new Dictionary<string, Dictionary<string, int>>();
            EquipmentKey dataEquipmentKey = new EquipmentKey();

            //仅查询存在的key
            foreach (DateTime time in dataKeyValue.Keys)
            {
                IRepositoryFactory dbFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                // The count repository is created per day because CreateGpsWarnCount takes the
                // day, so the keys in dataKeyValue[time] are loaded from that day's store.
                IRepositoryLoad<GpsWarnCount, String> ReposData = dbFactory.CreateGpsWarnCount(time);

                List<String> keys = dataKeyValue[time];
                Subsection sb = new Subsection();
                // Keys are loaded in the groups that ArraySub returns for a size of 800, instead
                // of in one Load call for the whole day.
                List<List<String>> keysSub = sb.ArraySub<String>(keys, 800);

                foreach (List<String> keyGroup in keysSub)
                {

                    GpsWarnCount[] data = ReposData.Load(keyGroup.ToArray());
                    foreach (var item in data)
                    {
                        // Null entries in the loaded array are skipped rather than counted.
                        if (item == null)
                            continue;

                        // The macid is read back out of the record Id, so totals are grouped by
                        // device and summed over all days and hours; for example, hourly records
                        // {"3":2} and {"3":1,"5":4} for one device give {"3":3,"5":4}.
                        EquipmentKey.KeyTimeHH keyHH = dataEquipmentKey.GetKeyMacidTimeHH(item.Id);
                        if (!result.ContainsKey(keyHH.Macid))
                            result.Add(keyHH.Macid, new Dictionary<string, int>());

                        //合并计数
                        this.GetAlarmClassifyCount(item.Data, result[keyHH.Macid]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 获取报警统计数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public Dictionary<DateTime, Dictionary<String, int>> GetAlarmCount(String macid, DateTime startTime, DateTime endTime, double timeZone)
        {
            EquipmentKey dataEquipmentKey = new EquipmentKey();
            Dictionary<DateTime, Dictionary<String, int>> result = new Dictionary<DateTime, Dictionary<string, int>>();

            //报警key 根据时间检索
            Dictionary<DateTime, List<String>> dataQuery = dataEquipmentKey.GetDayKey(macid, startTime, endTime);

            //仅查询存在的key
            foreach (var item in dataQuery)
            {
                IRepositoryFactory dbFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepositoryLoad<GpsWarnCount, String> ReposData = dbFactory.CreateGpsWarnCount(item.Key);

                List<GpsWarnCount> datas = ReposData.Load(item.Value.ToArray()).ToList();
                foreach (var data in datas)
                {
                    if (data == null)
                        continue;

                    var keyTimeHH = dataEquipmentKey.GetKeyTimeHH(data.Id);
                    // The hour in the record Id is shifted by timeZone hours before .Date is
                    // taken, so days follow the caller's zone: 22:00 with timeZone 8 becomes 06:00
                    // the next day and is counted there, and negative offsets can move an hour
                    // back a day.
                    keyTimeHH = keyTimeHH.AddHours(timeZone);

                    DateTime resultKey = keyTimeHH.Date;
                    Dictionary<String, int> resultDic;
                    // The day bucket is created on first use, so several hourly records, even from
                    // different stored days, can fill one local day.
                    if (!result.TryGetValue(resultKey, out resultDic))
                    {
                        resultDic = new Dictionary<string, int>();
                        result[resultKey] = resultDic;
                    }
                    this.GetAlarmClassifyCount(data.Data, resultDic);
                }
            }

            return result;
        }

        /// <summary>
        /// 获取总览数据
        /// </summary>
        /// <param name="classifyDic"></param>
        /// <param name="result"></param>
        public void GetAlarmClassifyCount(Dictionary<String, int> classifyDic, Dictionary<String, int> result)
        {
            // Adds each classify count from classifyDic into result in place, creating missing
            // keys, while classifyDic is only read; result {"2":1} plus {"2":4,"7":1} becomes
            // {"2":5,"7":1}.
            foreach (String item in classifyDic.Keys)
            {
                if (result.ContainsKey(item))
                {
                    result[item] += classifyDic[item];
                }
                else
                {
                    result.Add(item, classifyDic[item]);
                }
            }
        }
        #endregion
        
        
        #region 报警总览数据下载
        /// <summary>
        /// 获取报警总览数据用于导出
        /// </summary>
        /// <param name="usersortId"></param>
        /// <param name="userId"></param>
        /// <param name="type"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="alarmType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public List<AlarmOverviewToExcel> GetAlarmOverviewToExcelNew(Guid usersortId, Guid userId, string type, DateTime beginTime, DateTime endTime, HashSet<Int32> alarmType, String language)
        {
            //根据用户查询macid信息
            AlarmOverviewInfoBll alarminfobll = new AlarmOverviewInfoBll();
            // The macid list comes from the three-argument GetMacs, so type and the Guid.Empty
            // fallback behave as they do there.
            List<string> macids = alarminfobll.GetMacs(usersortId, userId, type);

            var results = GetAlarmOverView(macids, beginTime, endTime);
            List<AlarmOverviewToExcel> rlist = new List<AlarmOverviewToExcel>();
            int i = 0;
            foreach (var item in results.Keys)
            {
                AlarmOverviewToExcel result = new AlarmOverviewToExcel();
                result.macid = item;
                // The full name is looked up before the empty checks, so it is fetched even for a
                // device whose row is later skipped.
                result.fullname = alarminfobll.GetFullName(item);

                Dictionary<string, int> dic = results[item];
                if (dic.Count == 0)
                {
                    continue;
                }
                List<string> barrlist = new List<string>();
                foreach (var itemB in dic)
                {
                    //转换为类报警类型
                    try
                    {
                        // Count keys are parsed as integers to test them against alarmType; a key
                        // that is not an integer throws FormatException, which the catch logs, so
                        // one bad key drops only that entry.
                        if (!alarmType.Contains(int.Parse(itemB.Key)))
                            continue;
                        // The label comes from the language table under "a" plus the numeric key,
                        // giving label:count entries that are joined with commas into Describe.
                        barrlist.Add(string.Format("{0}:{1}", XMLAPI.langs(language, string.Format("a{0}", itemB.Key)), itemB.Value));
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(string.Format("报警总览下载:{0}", itemB.ToJson()), ex);
                    }
                }
                // Devices with no count in the requested types are dropped before numbering.
                if (barrlist.Count == 0)
                {
                    continue;
                }
                // NumberId counts only the rows that are kept, so the numbers run 1, 2, 3 without
                // gaps even when devices are skipped.
                i++;
                result.NumberId = i;
                result.Describe = string.Join(",", barrlist);
                rlist.Add(result);
            }
            return rlist;
        }


        /// <summary>
        /// 获取报警统计数据用于导出
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="timeZone"></param>
        /// <param name="alarmType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public List<AlarmIndexToExcelDto> GetAlarmIndexToExcelNew(Guid usersortId, Guid userId, string type, DateTime beginTime, DateTime endTime, string fullName, double timeZone, HashSet<Int32> alarmType, String language)
        {
            //根据用户查询macid信息
            AlarmOverviewInfoBll alarminfobll = new AlarmOverviewInfoBll();
            // The device is found by userId, and its counts come from GetAlarmCount, so each row
            // stands for one day in the zone given by timeZone.
            string MAC = alarminfobll.GetMacid(userId);
            var results = GetAlarmCount(MAC, beginTime, endTime, timeZone);

            List<AlarmIndexToExcelDto> rlist = new List<AlarmIndexToExcelDto>();
            int i = 0;
            foreach (var item in results.Keys)
            {
                AlarmIndexToExcelDto result = new AlarmIndexToExcelDto();
                // Date is the day key from GetAlarmCount, already shifted by timeZone, written as
                // year-month-day.
                result.Date = item.ToString("yyyy-MM-dd");

                Dictionary<string, int> dic = results[item];
                if (dic.Count == 0)
                {
                    continue;
                }
                List<string> barrlist = new List<string>();
                foreach (var itemB in dic)
                {
                    //转换为类报警类型
                    try
                    {
                        // Same filtering and logging as the overview export: non-integer keys are
                        // logged and skipped, and only types in alarmType are listed.
                        if (!alarmType.Contains(int.Parse(itemB.Key)))
                            continue;
                        barrlist.Add(string.Format("{0}:{1}", XMLAPI.langs(language, string.Format("a{0}", itemB.Key)), itemB.Value));
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(string.Format("报警总览下载:{0}", itemB.ToJson()), ex);
                    }
                }
                if (barrlist.Count == 0)
                    continue;

                // Numbering counts only the days that produced at least one entry.
                i++;
                result.NumberId = i;
                result.Describe = string.Join(",", barrlist);
                rlist.Add(result);
            }
            return rlist;
        }
        #endregion



        #region 舍弃
        /// <summary>
        /// 获取报警统计-已舍弃
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        [Obsolete("过期", false)]
        private static Dictionary<DateTime, Dictionary<String, AlarmOverviewInfoDto>> GetAlarmLists(IEnumerable<String> macids, List<GpsModel.GpsUser> userList, DateTime startTime, DateTime endTime)
        {
            // Private and marked obsolete; it counts raw warning records one by one instead of
            // reading the stored hourly counts.
            Dictionary<DateTime, Dictionary<String, AlarmOverviewInfoDto>> result = new Dictionary<DateTime, Dictionary<string, AlarmOverviewInfoDto>>();
            EquipmentKey dataEquipmentKey = new EquipmentKey();
            GpsWarningBll dataQueryAll = new GpsWarningBll();
            foreach (string macid in macids)
            {
                Dictionary<DateTime, List<string>> dataQuery = dataEquipmentKey.GetDayKey(macid, startTime, endTime);
                foreach (DateTime time in dataQuery.Keys)
                {
                    List<string> keys = dataQuery[time];
                    Dictionary<string, AlarmOverviewInfoDto> dataList = new Dictionary<string, AlarmOverviewInfoDto>();
                    foreach (String key in keys)
                    {
                        var data = dataQueryAll.Get(key);

                        foreach (GpsWarn item in data)
                        {
                            // Records with Classify of zero or less are not counted, and records
                            // whose macid is not in userList are dropped next.
                            if (item.Classify <= 0)
                                continue;

                            var userMac = userList.Where(o => o.macid == item.Macid);
                            if (userMac.Count() == 0)
                                continue;
                            if (!dataList.ContainsKey(item.Macid))
                                dataList.Add(item.Macid, new AlarmOverviewInfoDto() { macid = item.Macid, fullname = userMac.FirstOrDefault().fullName, addtime = time.ToString("yyyy-MM-dd") });

                            Dictionary<String, Int32> countList = dataList[item.Macid].classifyCount;
                            if (!countList.ContainsKey(item.Classify.ToString()))
                            {
                                countList.Add(item.Classify.ToString(), 1);
                            }
                            else
                            {
                                countList[item.Classify.ToString()]++;
                            }
                        }
                    }

                    result.Add(time, dataList);
                }
            }
            return result;
        }
        #endregion
    }
}
