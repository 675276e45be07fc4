/*
 * Totals the distance a device travelled inside an administrative area's polygon over a time
 * range. GetMil resolves the device id from a user id or a given macId and passes it to
 * GetTracksInfoForArea. That method parses the area outline and gathers matching points from
 * stored history through GetMongoForArea. When the range ends close to now, it also adds points
 * from the cache through GetRedisForArea, then sums the distances between points taken in time
 * order. Both readers apply the same filters, including the PolygonJudge containment test.
 */
using static Raldatro.Framework.ToolKit.GPS.PtintInPolygon;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using RaldatroKit.Lib.GPS;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.Enclosure;

namespace Raldatro.GpsBasicsBll.GpsTracks
{
    /// <summary>
    /// 统计某个区域的里程数
    /// </summary>
    public class GetMilForAreaBll
    {
        /// <summary>
        /// 统计某个区域的里程数
        /// </summary>
        public double GetMil(string userId, string macId, string from, string to, string code, int level)
        {
            // A userId takes precedence over macId; if both are empty, macid stays empty and the
            // area lookup still runs with an empty device id.
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //通过key获取macid/UserId,string type
            var query = repo.CreateGpsUser();
            var uid = Guid.Empty;
            string macid = "";
            if (!string.IsNullOrEmpty(userId))
            {
                // userId must be a GUID string, since the Guid constructor throws a
                // FormatException otherwise.
                uid = new Guid(userId);
                var Info = query.Load(uid);
                macid = Info.macid;
            }
            else if (!string.IsNullOrEmpty(macId))
            {
                macid = macId;
                // A macId with no matching user leaves uid empty.
                var Info = query.Query().FirstOrDefault(c => c.macid == macid);
                if (Info != null)
                    uid = Info.Id;
            }
            var urlTime = from.GetDateTime();
            var toTime = to.GetDateTime();
            // A level of -1 returns 0 without reading any track data, though both time strings are
            // still converted first.
            if (level != -1)
                return GetTracksInfoForArea(macid, urlTime, toTime, code, level);
            else return 0;

        }
        public double GetTracksInfoForArea(string macid, DateTime statTime, DateTime endTime, string code, int level)
        {
            // The level and code pair resolves to an area id, and that area's PolygonParam holds
            // the outline.
            var areaCode = new GpsBasicsBll.AdministrativeFence.BindingEquipmentBll().GetId(level, code);
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = repo.CreateGpsAdministrativeArea();
            var administrativeArea = query.Load(areaCode);
            List<Point> listp = new List<Point>();//轮廓所有点集合
            // PolygonParam is read as alternating longitude and latitude values split only on
            // commas, after trailing semicolons are trimmed. For example, "116.1,39.9,116.2,40.0;"
            // gives four parts and so the points (116.1, 39.9) and (116.2, 40.0). An odd number of
            // values makes spArr[i + 1] throw an IndexOutOfRangeException.
            var spArr = administrativeArea.PolygonParam.Trim().TrimEnd(';').Split(',').ToArray();

            for (var i = 0; i < spArr.Length; i = i + 2)
            {
                listp.Add(new Point()
                {
                    Lng = double.Parse(spArr[i].TrimEnd(';')),
                    Lat = double.Parse(spArr[i + 1].TrimEnd(';'))
                });
            }
            var pArr = listp.ToArray();
            var route = GetMongoForArea(statTime, endTime, macid, pArr).ToList();//所有的轨迹数据信息

            var key = new EquipmentKey();
            var minHTime = key.GetTimeHH(DateTime.UtcNow);//获取从当前时间起往前推一个小时的小时时间
            var lastHTime = key.GetTimeHH(endTime);//获取点击结束时间再往前推一个小时的小时时间
            // Cache points are merged only when GetTimeHH of now and GetTimeHH of endTime are at
            // most one hour apart, so a range ending well in the past uses history storage alone.
            if (minHTime.Subtract(lastHTime).TotalHours <= 1)//如果结束时间在一个小时之内
            {
                List<string> keys = key.GetCacheKey(macid, statTime, endTime);
                route.AddRange(GetRedisForArea(keys, statTime, endTime, pArr));
            }
            double mil = 0;

            // Sorting by GpsTime matters because cache rows are appended after the history rows.
            // Each leg is then measured between neighbours, so points A, B and C give d(A,B) +
            // d(B,C). Fewer than two points give 0, and the total is rounded to two decimals, for
            // example 12.3456 becomes 12.35.
            var route2 = route.OrderBy(row => row.GpsTime).ToArray();
            double lat = 0, lon = 0;
            for (int i = 0; i < route2.Length; i++)
            {
                if (i == 0)
                {
                    lat = route2[i].Lat;
                    lon = route2[i].Lon;
                }
                else
                {
                    mil += MapDistance.GetDistance(lat, lon, route2[i].Lat, route2[i].Lon);
                    lat = route2[i].Lat;
                    lon = route2[i].Lon;
                }
            }
            return Math.Round(mil, 2);
        }

        /// <summary>
        /// 通过某个时间区间内，Redis缓存中的
        /// </summary>
        /// <param name="macid">mac地址</param>
        /// <param name="minTime">时间区间起始时间</param>
        /// <returns>轨迹列表</returns>
        public List<Route> GetTracksInfo(string macid, DateTime minTime)
        {
            // Reads the cache keys covering the hour before now, whatever minTime is, and keeps
            // rows whose GpsTime is at or after minTime. Keys with no entry are skipped. No
            // polygon or signal-type filter is applied here.
            List<Route> route = new List<Route>();
            var history = new Optimization.Reports.GpsHistoryBll();
            var key = new EquipmentKey();
            var keys = key.GetCacheKey(macid, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow);//获取当前时间前一小时的小时时间戳
            long minTimeLong = minTime.GetTime();
            foreach (var keyCache in keys)
            {
                var tempRoute = history.Get(keyCache);
                if (tempRoute == null)
                    continue;
                foreach (var cacheRow in tempRoute)
                {
                    if (cacheRow.GpsTime < minTimeLong)
                        continue;
                    route.Add(cacheRow);
                }
            }
            return route;
        }

        //从mongo中读取数据
        public IEnumerable<Route> GetMongoForArea(DateTime beginTime, DateTime endTime, string macid, Point[] pointArr, bool playLBS = false)
        {
            var key = new EquipmentKey();
            // GetDayKey yields pairs of a history store name and the document ids it holds for the
            // range, and every document's Data rows are filtered in turn.
            var dayData = key.GetDayKey(macid, beginTime, endTime);
            List<Route> returnRoutes = new List<Route>();

            long beginLong = beginTime.GetTime();
            long endLong = endTime.GetTime();

            foreach (var item in dayData)
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateGpsHistory(item.Key);
                foreach (var id in item.Value)
                {
                    // Each document is read inside its own try block, so a failing load or row is
                    // logged and skips only the rest of that document; rows already added from it
                    // are kept.
                    try
                    {
                        var gpsData = repository.Load(id);
                        if (gpsData == null)
                            continue;
                        foreach (var row in gpsData.Data)
                        {
                            var point = new Point()
                            {
                                Lat = row.Lat,//纬度
                                Lng = row.Lon//经度
                            };
                            // Unless playLBS is set, LBS and MileageAlarm points are excluded from the
                            // distance.
                            if (!playLBS && row.SType == GpsModel.SignalTypeEnum.LBS)//如果type是lbs定位点
                                continue;//略过
                            if (!playLBS && row.SType == GpsModel.SignalTypeEnum.MileageAlarm)
                                continue;//略过
                            // The remaining checks drop rows outside the begin and end range as
                            // judged by IsLegalTime, rows with a zero latitude or longitude, and
                            // rows outside the polygon. The Point built above is used only for
                            // this containment test.
                            if (!row.GpsTime.IsLegalTime(beginLong, endLong))
                                continue;
                            if (row.Lat == 0 || row.Lon == 0)
                                continue;
                            if (!PolygonJudge(point, pointArr))
                                continue;
                            returnRoutes.Add(row);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error($"获取mongo中的轨迹数据:{id}", ex);
                    }
                }
            }
            return returnRoutes;
        }
        /// <summary>
        /// 多边形包含判断
        /// </summary>
        /// <param name="point"></param>
        /// <param name="polygonAry"></param>
        /// <returns></returns>
        public bool PolygonJudge(Point point, Point[] polygonAry)
        {
            // Delegates straight to the statically imported PtInPolygon with no extra handling.
            bool ret = PtInPolygon(point, polygonAry);

            return ret;
        }
        //从Redis缓存中查询轨迹
        public IEnumerable<Route> GetRedisForArea(List<string> keyList, DateTime beginTime, DateTime endTime, Point[] pointArr, bool playLBS = false)
        {
            // Applies the same filters as GetMongoForArea to cached rows, but with no try block,
            // so an exception while reading a key or a row ends the whole call and reaches the
            // caller.
            List<Route> returnRoutes = new List<Route>();

            var tracks = new Optimization.Reports.GpsHistoryBll();
            long beginLong = beginTime.GetTime();
            long endLong = endTime.GetTime();

            foreach (var key in keyList)
            {
                var temp = tracks.Get(key);
                if (temp == null)
                    continue;
                foreach (var cacheRow in temp)
                {
                    var point = new Point()
                    {
                        Lat = cacheRow.Lat,//纬度
                        Lng = cacheRow.Lon//经度
                    };
                    if (!playLBS && cacheRow.SType == GpsModel.SignalTypeEnum.LBS)//如果type是lbs定位点
                        continue;//略过
                    if (!playLBS && cacheRow.SType == GpsModel.SignalTypeEnum.MileageAlarm)
                        continue;//略过
                    if (!cacheRow.GpsTime.IsLegalTime(beginLong, endLong))
                        continue;
                    if (cacheRow.Lat == 0 || cacheRow.Lon == 0)
                        continue;
                    if (!PolygonJudge(point, pointArr))
                        continue;
                    returnRoutes.Add(cacheRow);
                }
            }
            return returnRoutes;
        }
    }
}
