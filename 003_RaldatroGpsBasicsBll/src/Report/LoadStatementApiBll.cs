/*
 * Builds an hour-by-hour visitor flow report for the device linked to a user. The user record
 * supplies the macid, and the requested range is widened to whole hours. Flow records are read
 * from the day-keyed store, and also from the Redis cache when the range ends near the current
 * hour. The merged records are sorted by AddTime. Each record's pipe-separated flow string is then
 * split into five category values plus a time label shifted by the time zone.
 */
using Raldatro.GpsBasicsBll.Optimization.Reports;
using Raldatro.GpsBasicsBll.Optimization.ReportsState;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.Temperatures;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report {

    /// <summary>
    /// 负载统计 API
    /// </summary>
    public class LoadStatementApiBll {

        /// <summary>
        /// A user id with no user record returns an empty list rather than failing. timeZone is an
        /// hour offset added to each record's time, so with 8 a record at 00:30 is labelled 08:30.
        /// </summary>
        public IEnumerable<VisitorsData> GetVisitorsDataList(Guid loginID, double timeZone, long stime, long ttime, Guid userid) {
            List<VisitorsData> visitors = new List<VisitorsData>();
            var toplevel = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser().Load(userid);

            if (toplevel == null) {
                return visitors;
            }
            string macids = toplevel.macid;



            List<VisitorsFlowData> pdata = new List<VisitorsFlowData>();
            EquipmentKey key = new EquipmentKey();
            DateTime dt = key.GetTimeHH(DateTime.UtcNow);
            // The start is cut back to the top of its hour and the end pushed to the last second
            // of its hour, so 09:40 to 14:23 becomes 09:00:00 to 14:59:59.
            DateTime stime2 = DateTime.Parse(Extend.GetDateTime(stime).ToString("yyyy-MM-dd HH:00:00"));
            DateTime ttime2 = DateTime.Parse(Extend.GetDateTime(ttime).ToString("yyyy-MM-dd HH:00:00")).AddMinutes(59).AddSeconds(59);
            DateTime dt2 = key.GetTimeHH(ttime2);
            // Cached records are added only when the end hour from GetTimeHH is at most one hour
            // before the current hour, or lies after it; older ranges are read from the day-keyed
            // store alone.
            if (dt.Subtract(dt2).TotalHours <= 1) {
                List<string> rkeys = key.GetCacheKey(macids, stime2, ttime2);
                pdata.AddRange(GetRedis(rkeys, stime2, ttime2));
            }
            pdata.AddRange(GetMongo(macids, stime2, ttime2));
            // Both sources are appended before this single sort, and records present in both are
            // kept as separate entries.
            pdata = pdata.OrderBy(row => row.AddTime).ToList();

            foreach (var data in pdata) {

                string Series = data.VisitorsFlow;
                // VisitorsFlow must hold at least five '|' segments of the form name:value. V00 to
                // V04 take the second ':'-separated part of segments 0 to 4 in that order. Fewer
                // segments, or a segment without ':', throws an index exception.
                string[] SeriesList = Series.Split('|');
                string face = "";
                string fusion = "";
                string animal = "";
                string body = "";
                string car = "";
                foreach (string mm in SeriesList) {

                    string[] ss2 = SeriesList[0].Split(':');
                    string[] ss3 = SeriesList[1].Split(':');
                    string[] ss4 = SeriesList[2].Split(':');
                    string[] ss5 = SeriesList[3].Split(':');
                    string[] ss6 = SeriesList[4].Split(':');

                    face = ss2[1];
                    fusion = ss3[1];
                    animal = ss4[1];
                    body = ss5[1];
                    car = ss6[1];
                }

                visitors.Add(new VisitorsData {
                    Time = data.AddTime.GetTimeOrSeconds().AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"),
                    Temps = data.VisitorsFlow,
                    V00 = face,
                    V01 = fusion,
                    V02 = animal,
                    V03 = body,
                    V04 = car,
                });
            }

            return visitors;
        }

        /// <summary>
        /// 客流分析
        /// </summary> 
        public IEnumerable<VisitorsFlowData> GetMongo(string macid, DateTime beginTime, DateTime endTime) {
            // GetDayKey groups the keys by date, and each date opens its own visitor flow
            // repository. The Data entries of every loaded document are collected and returned
            // sorted by AddTime.
            EquipmentKey key = new EquipmentKey();
            Dictionary<DateTime, List<string>> keyDic = key.GetDayKey(macid, beginTime, endTime);

            List<VisitorsFlowData> list = new List<VisitorsFlowData>();
            foreach (var item in keyDic) {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var rep = factory.CreateGpsVisitorsFlow(item.Key);
                var search = rep.Load(item.Value.ToArray());
                foreach (GpsVisitorsFlow item2 in search) {
                    list.AddRange(item2.Data);
                }
            }

            IEnumerable<VisitorsFlowData> data = list.OrderBy(row => row.AddTime);

            return data;
        }

        /// <summary>
        /// Keys with no cached value are skipped, so a list of only missing keys yields an empty
        /// sequence; the entries found are returned sorted by AddTime.
        /// </summary>
        public IEnumerable<VisitorsFlowData> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime) {
            List<VisitorsFlowData> datgaList = new List<VisitorsFlowData>();
            GpsVisitorsFlowRedisBll redis = new GpsVisitorsFlowRedisBll();
            foreach (string key in keyList) {
                var data = redis.Get(key);
                if (data == null) {
                    continue;
                }

                datgaList.AddRange(data);
            }

            IEnumerable<VisitorsFlowData> newList = datgaList.OrderBy(row => row.AddTime);
            return newList;
        }
    }
}
