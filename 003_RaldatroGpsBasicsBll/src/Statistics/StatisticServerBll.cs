/*
 * Assembles alarm statistics for a customer into DTOs. GetAlarmEquipment and GetAlarmType turn
 * counts from StatisticForAlarmEquipment and StatisticForAlarmType into name/value rows.
 * GetAlarmType first has GetDayKey split the time range into per-day lists of hourly
 * "yyyyMMddHH:tag" keys and asks for one count per day. GetAlarmList pages through the devices
 * with a given alarm and joins each one with its user, equipment, status, follow flag and
 * parent-node name. GetTimeHH truncates a time to the hour and underlies every slot GetDayKey
 * builds.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.Enterprise;
using Raldatro.LocationService.Dtos.Statistics;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Statistics
{
    /// <summary>
    /// 组装统计服务方法
    /// </summary>
    public class StatisticServerBll
    {
        /// <summary>
        /// 获取一段时间内产生报警的设备信息
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="alarmTypes"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<StatisticForCityDto> GetAlarmEquipment(Guid custid, string[] alarmTypes, long beginTime, long endTime)
        {
            List<StatisticForCityDto> ret = new List<StatisticForCityDto>();
            // Each dictionary entry becomes one row, with the key as name and the count as value,
            // in the dictionary's enumeration order.
            var dict = new StatisticForAlarmEquipment().Get(custid, alarmTypes.ToArray(), beginTime, endTime);
            foreach (var kv in dict)
            {
                ret.Add(new StatisticForCityDto()
                {
                    name = kv.Key,
                    value = kv.Value
                });
            }
            return ret;
        }

        /// <summary>
        /// 获取一段时间内产生的各类报警
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="alarmTypes"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<StatisticForCityDto> GetAlarmType(Guid custid, string[] alarmTypes, DateTime beginTime, DateTime endTime)
        {
            List<StatisticForCityDto> ret = new List<StatisticForCityDto>();
            // One count query runs per day key, each with that day's full list of hour:tag keys.
            var tuple = GetDayKey(alarmTypes, beginTime, endTime);
            foreach (var kv in tuple)
            {
                int count = new StatisticForAlarmType().Get(custid, kv.Value.ToArray());
                ret.Add(new StatisticForCityDto()
                {
                    name = string.Format("{0}", kv.Key.ToString("M")),
                    value = count
                });
            }
            return ret;
        }

        /// <summary>
        /// 获取产生具体报警的设备
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="alarmType"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="currentPage"></param>
        /// <param name="ppage"></param>
        /// <param name="timeZone">时区</param>
        /// <returns></returns>
        public RISKlarmListDto GetAlarmList(Guid custid, string alarmType, long beginTime, long endTime, int currentPage, int ppage, double timeZone)
        {
            GpsUserSortBll UserSortBll = new GpsUserSortBll();
            Status.GpsStatusBll statusBll = new Status.GpsStatusBll();
            GpsUserBll userBll = new GpsUserBll();
            // total counts every device with this alarm type in the range and drives the page
            // maths. For example, 45 devices with ppage 10 give 5 pages.
            int total = new StatisticForAlarmEquipment().Get(custid, alarmType, beginTime, endTime);
            int totalPage = Convert.ToInt32(Math.Ceiling(total / (ppage * 1d)));
            // currentPage is 1-based: page 1 skips 0 rows and page 3 with ppage 10 skips 20.
            int skip = (currentPage - 1) * ppage;
            var dict = new StatisticForAlarmEquipment().Paging(custid, alarmType, beginTime, endTime, skip, ppage);
            var machArray = dict.Keys.ToArray();
            var Follows = new FollowBll().GetAll(custid);
            var userDict = userBll.LoadDictByMacids(machArray);
            var gpsDict = new GpsEquipmentBll().LoadOrDefaultDict(machArray);
            List<RISKalarmDto> riskAlarmList = new List<RISKalarmDto>();
            foreach (var kv in dict)
            {
                var SuperCustom = "";
                var FullName = "";
                int isFollow = 0;
                GpsUser user = null;
                // A macid that has no user still gets a row, with Isexistence 0, the deleted-data
                // text, and only Macid and AlarmDate filled in.
                if (!userDict.TryGetValue(kv.Key, out user))
                {
                    riskAlarmList.Add(new RISKalarmDto()
                    {
                        Isexistence = 0,
                        SuperCustom = "",
                        FullName = "Data has been deleted!",
                        Ptype = "",
                        Macid = kv.Key,
                        AlarmDate = (long)kv.Value

                    });
                    continue;
                }
                FullName = user.fullName;
                // One node Load runs per row. If it returns null, SuperCustom stays empty.
                var depName = new GpsUserSortBll().Load(user.SortID);
                if (depName != null)
                    SuperCustom = depName.deptname;
                GpsEquipment gps = null;
                // Missing equipment is replaced by a bare GpsEquipment holding only Macid, so
                // Ptype takes that object's default macname.
                if (!gpsDict.TryGetValue((user.macid), out gps))
                {
                    gps = new GpsEquipment() { Macid = user.macid };
                }

                GpsStatus status = statusBll.LoadOrDefault(user.macid);
                if (Follows.Contains(user.macid))
                {
                    isFollow = 1;
                }
                // Sim shows "macid(sim)" when the sim is not blank, so macid 123 with sim 456
                // gives "123(456)". Otherwise it shows the macid alone.
                var showSim = user.macid;
                if (user.sim != null && user.sim.Trim() != "")
                {
                    showSim = string.Format("{0}({1})", user.macid, user.sim);
                }
                RISKalarmDto dtos = new RISKalarmDto()
                {
                    Isexistence = 1,
                    Userid = user.Id,
                    Macid = user.macid,
                    FullName = FullName,
                    Sim = showSim,
                    SuperCustom = SuperCustom,
                    Ptype = gps.macname,
                    ExpirationDate = user.blockdate.AddHours(timeZone).ToString("yyyy/MM/dd"),
                    ExpirationLongDate = user.blockdate.GetTime(),
                    AlarmDate = (long)kv.Value,
                    Dwtime = status.GpsTime.GetTime(),
                    HeartTime = status.HeartTime.GetTime(),
                    ServerTime = DateTime.UtcNow.GetTime(),
                    UpdateTime = status.UpdTime.GetTime(),
                    IsFollow = isFollow,
                    Speed = status.Speed.HasValue ? status.Speed.Value : 0,
                };
                riskAlarmList.Add(dtos);
            }
            return new RISKlarmListDto()
            {
                total = total,
                rows = riskAlarmList,
                page = new Page()
                {
                    currentPage = currentPage,
                    pageSize = ppage,
                    totalCount = total,
                    totalPageCount = totalPage
                }
            };
        }

        /// <summary>
        /// 请求以小时分段为基础，按天分组
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public Dictionary<DateTime, List<string>> GetDayKey(string[] tag, DateTime startTime, DateTime endTime)
        {
            Dictionary<DateTime, List<string>> range = new Dictionary<DateTime, List<string>>();
            // An empty or reversed range is rejected with an exception instead of returning an
            // empty dictionary.
            if (startTime >= endTime)
                throw new ArgumentOutOfRangeException("startTime 必须小于 endTime");
            // dayStart is the dictionary key for each day, while timeStart walks forward one hour
            // at a time. Both begin at the start time truncated to the hour.
            DateTime dayStart = GetTimeHH(startTime);
            DateTime timeStart = GetTimeHH(startTime);

            DateTime dateEnd = GetTimeHH(endTime);
            // The end is clipped to the current UTC hour, so hours in the future get no keys.
            DateTime nowTime = GetTimeHH(DateTime.UtcNow);
            if (dateEnd > nowTime)
                dateEnd = nowTime;

            var dayCount = endTime.Date.Subtract(dayStart).TotalDays;
            int dayLoop = (int)Math.Ceiling(dayCount);
            // Worked example with start 10:30 on day 1 and end 05:10 on day 3, both in the past.
            // dateEnd is day 3 05:00. dayCount is about 1.58, so dayLoop is 2. The keys are day1
            // 10:00 (hours 10 to 23), day2 10:00 (hours 00 to 23) and day3 05:00 (hours 00 to 05,
            // clipped).
            for (int d = 0; d <= dayLoop; d++)
            {
                if (timeStart > dateEnd)
                    break;
                List<string> hhList = new List<string>();
                int hhStart = timeStart.Hour;
                // Keys keep the start's hour-of-day and move on by whole days. The last key is
                // clipped to dateEnd, so it may not fall at midnight or at the start hour.
                range.Add(dayStart, hhList);
                dayStart = dayStart.AddDays(1);
                if (dayStart > dateEnd)
                    dayStart = dateEnd;
                for (int hs = hhStart; hs <= 23; hs++)
                {
                    if (timeStart > dateEnd)
                        break;
                    // At 23:00 the keys are added and the inner loop stops without advancing. The
                    // AddHours after the loop then moves timeStart to 00:00 of the next day.
                    if (timeStart.Hour == 23)
                    {
                        foreach (var t in tag)
                        {
                            // Every hour produces one key per tag, in tag order. An empty tag
                            // array still adds each day, with an empty list.
                            hhList.Add(string.Format("{0:yyyyMMddHH}:{1}", timeStart, t));
                        }
                        break;
                    }
                    foreach (var t in tag)
                    {
                        hhList.Add(string.Format("{0:yyyyMMddHH}:{1}", timeStart, t));
                    }
                    timeStart = timeStart.AddHours(1);
                }
                timeStart = timeStart.AddHours(1);
            }
            return range;
        }
        /// <summary>
        /// 获取时间所在整点的开始时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public DateTime GetTimeHH(DateTime time)
        {
            // Minutes, seconds and fractions are dropped, so 10:47:12 becomes 10:00:00 on the same
            // date.
            return time.Date.AddHours(time.Hour);
        }
    }
}
