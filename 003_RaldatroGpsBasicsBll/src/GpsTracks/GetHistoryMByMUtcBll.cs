/*
 * Builds a device's GPS track for a time window as one delimited string, either the whole track or
 * only the points inside an administrative area's polygon. GetHistoryInfo resolves the device id
 * and picks the path; the string builders read stored history first through the GetMongo family,
 * which walks the day keys from EquipmentKey, then top up from the cache through the GetRedis
 * family when the window ends close to the current time. Both sources share the same filters:
 * signal type, time range, zero coordinates and, for areas, the polygon. The merged points are
 * sorted by GpsTime, converted with Revision.LatLongToMars and written as one record per point,
 * each ending in ';'.
 */
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.GPS;
using Raldatro.GpsBasicsBll.AdministrativeFence;
using Raldatro.GpsBasicsBll.Optimization.Reports;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Point = Raldatro.Framework.ToolKit.GPS.PtintInPolygon.Point;

namespace Raldatro.GpsBasicsBll.GpsTracks
{
    public class GetHistoryMByMUtcBll
    {
        /// <summary>
        /// 获取设备历史轨迹数据
        /// </summary>
        /// <param name="userId">用户（获取设备macId，二选一）</param>
        /// <param name="macId">设备（获取设备macId，二选一）</param>
        /// <param name="from">开始时间</param>
        /// <param name="to">结束时间</param>
        /// <param name="mapType">偏差配置</param>
        /// <param name="language">地址语言</param>
        /// <returns>不带地址的原始轨迹数据</returns>
        public string GetHistoryInfo(string userId, string macId, string from, string to, string mapType, string language, bool playLBS, string code, int level)
        {
            // A non-empty userId takes precedence over macId. If both are empty, macid stays ""
            // and the track queries run with an empty device id.
            var gpsUserRep = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser();

            Guid _userId = Guid.Empty;
            string macid = "";
            if (!string.IsNullOrEmpty(userId))
            {
                // The Guid constructor throws FormatException on a malformed userId, so bad input
                // fails here rather than returning an empty track.
                _userId = new Guid(userId);
                var user = gpsUserRep.Load(_userId);
                macid = user.macid;
            }
            else if (!string.IsNullOrEmpty(macId))
            {
                macid = macId;
                // FirstOrDefault returns null for an unknown macId, in which case _userId stays
                // empty.
                var user = gpsUserRep.Query().FirstOrDefault(c => c.macid == macid);
                if (user != null)
                    _userId = user.Id;
            }
            // Both bounds are parsed before branching, so either path receives the same DateTime
            // window. The page size is fixed at 1000 points for both paths.
            var statTime = from.GetDateTime();
            var endTime = to.GetDateTime();
            // A level of -1 means no area filter. Any other level is passed, with code, to
            // BindingEquipmentBll.GetId to find the area whose polygon filters the points.
            if (level == -1)
                return GetTracksInfo(macid, language, mapType, statTime, endTime, 1000, playLBS);
            else
                return GetTracksInfoForArea(macid, language, mapType, statTime, endTime, 1000, playLBS, code, level);
            
        }

        /// <summary>
        /// Returns the same record format as the unfiltered GetTracksInfo, but keeps only points
        /// for which PolygonJudge returns true against the area's outline. The Mongo and Redis
        /// readers each apply that test.
        /// </summary>
        public string GetTracksInfoForArea(string macid, string option, string mapType, DateTime statTime, DateTime endTime, int pageSize, bool playLBS, string code, int level)
        {
            var gid = new BindingEquipmentBll().GetId(level, code);
            var ent = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsAdministrativeArea();
            var area = ent.Load(gid);
            List<Point> plist = new List<Point>();
            // PolygonParam is read as a flat comma list of alternating longitude and latitude,
            // with ';' trimmed at the end. For example, "113.1,22.5,113.2,22.6;" splits into four
            // values and yields the points (113.1, 22.5) and (113.2, 22.6). The loop reads i+1, so
            // the list needs an even count of values.
            var arryLatLngs = area.PolygonParam.Trim().TrimEnd(';').Split(',').ToArray();
            for (var i = 0; i < arryLatLngs.Length; i = i + 2)
            {
                plist.Add(new Point()
                {
                    Lng = double.Parse(arryLatLngs[i].TrimEnd(';')),
                    Lat = double.Parse(arryLatLngs[i + 1].TrimEnd(';'))
                });
            }
            Point[] pointArr = plist.ToArray();

            // Stored history is read first, capped at pageSize. Only if that cap is not reached is
            // there room left for cached points.
            var lineResults = GetMongoForArea(statTime, endTime, macid, pageSize, pointArr, playLBS).ToList();

            EquipmentKey ek = new EquipmentKey();
            //1.获取缓存时间
            var now = ek.GetTimeHH(DateTime.UtcNow);
            var eTime = ek.GetTimeHH(endTime);
            // The cache is consulted only when the end time is no more than one hour behind now,
            // compared through GetTimeHH. An end time in the future gives a negative difference
            // and also qualifies. The Redis read is limited to the capacity still free, so the
            // total never exceeds pageSize. For example, 940 stored points leave room for at most
            // 60 cached ones.
            if ((now.Subtract(eTime).TotalHours <= 1) && lineResults.Count < pageSize)
            {
                var cacheKeyList = ek.GetCacheKey(macid, statTime, endTime);
                lineResults.AddRange(GetRedisForArea(cacheKeyList, statTime, endTime, pointArr, pageSize - lineResults.Count, playLBS));
            }

            var strngLine = new StringBuilder();
            // Points are sorted only here, after merging, because the two sources are appended one
            // after the other and each is in its own key order.
            var orderLineResults = lineResults.OrderBy(row => row.GpsTime);
            foreach (var line in orderLineResults)
            {
                var newPoint = Revision.LatLongToMars(line.Lon, line.Lat, mapType, option);
                strngLine.Append(newPoint.Longitude.ToString());
                strngLine.Append(",");
                strngLine.Append(newPoint.Latitude.ToString());
                strngLine.Append(",");
                // A GpsTime above 19999999999 is written unchanged as milliseconds. Smaller values
                // are taken as seconds and multiplied by 1000, so 1500000000 becomes
                // 1500000000000.
                strngLine.Append((line.GpsTime > 19999999999 ? line.GpsTime : line.GpsTime * 1000));
                strngLine.Append(",");
                strngLine.Append(line.Speed);
                strngLine.Append(",");
                strngLine.Append(line.Dir);
                strngLine.Append(",");
                strngLine.Append(line.Status);
                strngLine.Append(",");
                // Each record holds longitude, latitude, time, speed, direction, status and the
                // signal type as its integer value. Coordinates are written with the default
                // double formatting, not a fixed precision.
                strngLine.Append((int)line.SType);
                strngLine.Append(";");
            }

            return strngLine.ToString();
        }

        /// <summary>
        /// 获取此设备当前时间1小时前至当前的轨迹数据
        /// </summary>
        /// <param name="macid">设备macid</param>
        /// <param name="minTime">最小时间（只返回此时间及之后的轨迹）</param> 
        /// 不用mongodb，只取当前GPSHistory的数据判断即可
        /// <returns>轨迹</returns>
        public List<GpsModel.Tracks.Route> GetTracksInfo(string macid, DateTime minTime)
        {
            // Reads only the cached keys covering the last hour in UTC, regardless of minTime. A
            // minTime earlier than one hour ago therefore cannot reach further back than that
            // hour.
            List<GpsModel.Tracks.Route> GetRoutes = new List<GpsModel.Tracks.Route>();
            var Gh = new GpsHistoryBll();
          
            var ek = new EquipmentKey();

            //1.获取缓存key
            var cacheKeyList = ek.GetCacheKey(macid, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow);

            //2.获取有效数据
            var min = minTime.GetTime(); //datetime 转换成GPSTIME
            foreach (var cacheKey in cacheKeyList)
            {
                // A null entry for a key is skipped, so keys with no cached data do not stop the
                // loop.
                var result = Gh.Get(cacheKey);

                //3.因为一次取出一个GPSHistory数据，符合就加入，不符合就跳过--去除为null的值
                if (result == null)
                {
                    continue;
                }

                //4.判断是否大于等于minTime
                foreach (var route in result)
                {
                    // Points are compared to minTime after both are converted to the GpsTime
                    // scale. Unlike the other readers, this one applies no signal-type or
                    // zero-coordinate filter and no upper bound.
                    if (route.GpsTime < min)
                    {
                        continue;
                    }

                    GetRoutes.Add(route);
                }
            }
            return GetRoutes;
        }

        /// <summary>
        /// Unfiltered counterpart of GetTracksInfoForArea. It uses the same Mongo-then-Redis merge,
        /// the same pageSize cap, the same one-hour cache window and the same record format.
        /// </summary>
        public string GetTracksInfo(string macid, string option, string mapType, DateTime statTime, DateTime endTime, int pageSize, bool playLBS)
        {
            var lineResults = GetMongo(statTime, endTime, macid, pageSize, playLBS).ToList();

            EquipmentKey ek = new EquipmentKey();
            //1.获取缓存时间
            var now = ek.GetTimeHH(DateTime.UtcNow);
            var eTime = ek.GetTimeHH(endTime);
            // The Redis top-up gets pageSize minus the stored count, which is always positive here
            // because the condition requires fewer stored points than pageSize.
            if ((now.Subtract(eTime).TotalHours <= 1) && lineResults.Count < pageSize)
            {
                var cacheKeyList = ek.GetCacheKey(macid, statTime, endTime);
                lineResults.AddRange(GetRedis(cacheKeyList, statTime, endTime, pageSize - lineResults.Count, playLBS));
            }


            var strngLine = new StringBuilder();
            var orderLineResults = lineResults.OrderBy(row => row.GpsTime);
            foreach (var line in orderLineResults)
            {
                var newPoint = Revision.LatLongToMars(line.Lon, line.Lat, mapType, option);
                strngLine.Append(newPoint.Longitude.ToString());
                strngLine.Append(",");
                strngLine.Append(newPoint.Latitude.ToString());
                strngLine.Append(",");
                strngLine.Append((line.GpsTime > 19999999999 ? line.GpsTime : line.GpsTime * 1000));
                strngLine.Append(",");
                strngLine.Append(line.Speed);
                strngLine.Append(",");
                strngLine.Append(line.Dir);
                strngLine.Append(",");
                strngLine.Append(line.Status);
                strngLine.Append(",");
                strngLine.Append((int)line.SType);
                strngLine.Append(";");
            }

            return strngLine.ToString();
        }

        public IEnumerable<Route> GetMongo(DateTime beginTime, DateTime endTime, string macid, int pageSize, bool playLBS = false)
        {
            // 获取抽屉集合
            EquipmentKey ek = new EquipmentKey();

            // Each entry pairs a storage name with the history keys in it. A repository is created
            // per entry, and its keys are loaded in the order GetDayKey returns them.
            var drawerNames = ek.GetDayKey(macid, beginTime, endTime);
            var lineResults = new List<GpsModel.Tracks.Route>();
            var min = beginTime.GetTime(); //datetime 转换成GPSTIME
            var max = endTime.GetTime();
            foreach (var drawerName in drawerNames)
            {
                var _gpsHistoryRepository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsHistory(drawerName.Key);
                foreach (var key in drawerName.Value)
                {
                    // The try sits inside the key loop, so a failing load or a bad document is
                    // logged with its key and only that key is skipped. Points already added from
                    // it stay in the result.
                    try
                    {
                        var gpsHistory = _gpsHistoryRepository.Load(key);
                        if (gpsHistory == null)
                        {
                            continue;
                        }
                        foreach (Route route in gpsHistory.Data)
                        {
                            // Unless playLBS is set, both LBS points and MileageAlarm records are
                            // dropped. Setting playLBS keeps both types.
                            if (!playLBS && route.SType == SignalTypeEnum.LBS)
                                continue;
                            if (!playLBS && route.SType == SignalTypeEnum.MileageAlarm)
                                continue;
                            if (!route.GpsTime.IsLegalTime(min, max))
                                continue;
                            // A point with either coordinate exactly 0.0 is treated as having no
                            // position and is not returned.
                            if (route.Lat == 0.0 || route.Lon == 0.0)
                            {
                                continue;
                            }
                            lineResults.Add(route);
                            // Stops as soon as pageSize points are collected, even in the middle
                            // of a document, so later keys are not read. A pageSize of 0 or less
                            // still returns after the first accepted point.
                            if (lineResults.Count >= pageSize)
                            {
                                return lineResults;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(String.Format("获取mongo中的轨迹数据:{0}",key), ex);
                    }

                }

            }
            return lineResults;
        }

        /// <param name="pointArr">围栏的坐标</param>
        /// <param name="pageSize">一次获取的记录条数</param>
        /// <param name="playLBS">返回的数据集是否需要LBS点</param>
        public IEnumerable<Route> GetMongoForArea(DateTime beginTime, DateTime endTime, string macid, int pageSize, Point[] pointArr, bool playLBS = false)
        {
            // 获取抽屉集合
            EquipmentKey ek = new EquipmentKey();

            var drawerNames = ek.GetDayKey(macid, beginTime, endTime);
            var lineResults = new List<GpsModel.Tracks.Route>();
            var min = beginTime.GetTime(); //datetime 转换成GPSTIME
            var max = endTime.GetTime();
            foreach (var drawerName in drawerNames)
            {
                var _gpsHistoryRepository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsHistory(drawerName.Key);
                foreach (var key in drawerName.Value)
                {
                    try
                    {
                        var gpsHistory = _gpsHistoryRepository.Load(key);
                        if (gpsHistory == null)
                        {
                            continue;
                        }
                        foreach (Route route in gpsHistory.Data)
                        {
                            // The polygon point is built before the cheaper checks, using
                            // longitude as Lng and latitude as Lat to match the parsed area
                            // outline.
                            var p = new Point() { Lat = route.Lat, Lng = route.Lon };
                            if (!playLBS && route.SType == SignalTypeEnum.LBS)
                                continue;
                            if (!playLBS && route.SType == SignalTypeEnum.MileageAlarm)
                                continue;
                            if (!route.GpsTime.IsLegalTime(min, max))
                                continue;
                            if (route.Lat == 0.0 || route.Lon == 0.0)
                            {
                                continue;
                            }
                            // The polygon test runs last, so it is only evaluated for points that
                            // already passed the type, time and coordinate checks.
                            if (!PolygonJudge(p, pointArr))
                            {
                                continue;
                            }
                            lineResults.Add(route);
                            if (lineResults.Count >= pageSize)
                            {
                                return lineResults;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(String.Format("获取mongo中的轨迹数据:{0}", key), ex);
                    }
                }

            }

            return lineResults;
        }

        /// <summary>
        /// Delegates to PtintInPolygon.PtInPolygon with the raw stored coordinates, before any map
        /// conversion.
        /// </summary>
        public bool PolygonJudge(Point point,Point[] polygonAry)
        {
            return PtintInPolygon.PtInPolygon(point, polygonAry);
        }

        /// <summary>
        /// keyList redis中的key集合
        /// beginTime 开始时间
        /// endTime 结束时间
        /// pageSize 一次取的数据集的条数 （分段获取）
        /// 说明：此处所有采样值直接放入  redis中的今日存储的GpsHistory的Data中，与mongodb里存储历史轨迹数据的格式相同
        /// </summary>
        public IEnumerable<Route> GetRedisForArea(List<string> keyList, DateTime beginTime, DateTime endTime, Point[] pointArr,int pageSize = -1, bool playLBS = false)
        {
            // pageSize -1, the default, disables the cap. Any value of 0 or more stops the scan
            // once that many points are collected.
            var results = new List<GpsModel.Tracks.Route>();

            var GpsHistoryBll = new GpsHistoryBll();
            var min = beginTime.GetTime(); //datetime 转换成GPSTIME
            var max = endTime.GetTime();
            foreach (var key in keyList)
            {
                var gpsHistory = GpsHistoryBll.Get(key);
                if (gpsHistory == null)
                {
                    continue;
                }
                // The cached value is enumerated directly as routes, whereas the stored documents
                // are read through their Data property.
                foreach (Route route in gpsHistory)
                {
                    var p = new Point() { Lat = route.Lat, Lng = route.Lon };
                    if (!playLBS && route.SType == SignalTypeEnum.LBS)
                        continue;
                    if (!playLBS && route.SType == SignalTypeEnum.MileageAlarm)
                        continue;
                    if (!route.GpsTime.IsLegalTime(min, max))
                        continue;
                    // No zero-coordinate check precedes the polygon test here, so a (0, 0) point
                    // is kept whenever the polygon contains it.
                    if (!PolygonJudge(p, pointArr))
                        continue;
                    results.Add(route);
                    if (pageSize > -1 && results.Count >= pageSize)
                    {
                        return results;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Cache counterpart of GetMongo, using the same type and time filters and no coordinate or
        /// polygon check. Keys come from EquipmentKey.GetCacheKey and are read in list order.
        /// </summary>
        public IEnumerable<Route> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime, int pageSize = -1, bool playLBS = false)
        {
            var results = new List<GpsModel.Tracks.Route>();

            var gpsHistoryBll = new GpsHistoryBll();
            var min = beginTime.GetTime(); //datetime 转换成GPSTIME
            var max = endTime.GetTime();
            foreach (var key in keyList)
            {
                var gpsHistory = gpsHistoryBll.Get(key);
                if (gpsHistory == null)
                {
                    continue;
                }
                foreach (Route route in gpsHistory)
                {
                    if (!playLBS && route.SType == SignalTypeEnum.LBS)
                        continue;
                    if (!playLBS && route.SType == SignalTypeEnum.MileageAlarm)
                        continue;
                    if (!route.GpsTime.IsLegalTime(min, max))
                        continue;
                    results.Add(route);
                    if (pageSize > -1 && results.Count >= pageSize)
                    {
                        return results;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// 获取指定时间段内的全部轨迹数据（不分页）
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="macid"></param>
        /// <param name="playLBS"></param>
        /// <returns></returns>
        public IEnumerable<Route> GetMongo_OneDayAHarf(DateTime beginTime, DateTime endTime, string macid, bool playLBS = false)
        {
            // 获取抽屉集合
            EquipmentKey ek = new EquipmentKey();
            // Same traversal and filters as GetMongo, but without a page cap, so every matching
            // point in the window is returned. Callers bound the window instead.
            var drawerNames = ek.GetDayKey(macid, beginTime, endTime);
            var lineResults = new List<GpsModel.Tracks.Route>();
            var min = beginTime.GetTime(); //datetime 转换成GPSTIME
            var max = endTime.GetTime();
            //此字典为时间节点 和gpsHistory的key的映射
            foreach (var drawerName in drawerNames)
            {
                var _gpsHistoryRepository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsHistory(drawerName.Key);
                foreach (var key in drawerName.Value)
                {
                    try
                    {
                        var gpsHistory = _gpsHistoryRepository.Load(key);
                        if (gpsHistory == null)
                        {
                            continue;
                        }
                        foreach (Route route in gpsHistory.Data)
                        {
                            if (!playLBS && route.SType == SignalTypeEnum.LBS)
                                continue;
                            if (!playLBS && route.SType == SignalTypeEnum.MileageAlarm)
                                continue;
                            // IsLegalTime receives both bounds on the GpsTime scale. The exact
                            // inclusivity of the bounds is decided inside that helper.
                            if (!route.GpsTime.IsLegalTime(min, max))
                                continue;
                            if (route.Lat == 0.0 || route.Lon == 0.0)
                            {
                                continue;
                            }
                            lineResults.Add(route);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(String.Format("获取mongo中的轨迹数据:{0}", key), ex);
                    }

                }

            }
            return lineResults;
        }

        /// <summary>
        /// 获取指定时间段的轨迹信息
        /// 每次最多请求3天的数据
        /// </summary>
        /// <param name="statTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="macid">设备的macid</param>
        /// <param name="playLBS">服务器是否接受LBS点</param>
        /// <returns></returns>
        public string GetTracksInfo_OneDayAHarf(string macid, string option, string mapType, DateTime statTime, DateTime endTime, bool playLBS)
        {
            //若endtime在statTime+3天的时间范围外 则截断

            if (endTime.Subtract(statTime).TotalHours > 24 * 3) endTime = statTime.AddHours(24 * 3);
            // endTime has already been clamped above to at most 72 hours after statTime. For
            // example, a request from day 1 at 00:00 to day 5 at 00:00 reads only until day 4 at
            // 00:00.
            var lineResults = GetMongo_OneDayAHarf(statTime, endTime, macid, playLBS).ToList();

            EquipmentKey ek = new EquipmentKey();
            //1.获取缓存时间
            var now = ek.GetTimeHH(DateTime.UtcNow);
            var eTime = ek.GetTimeHH(endTime);
            // Unlike the paged variants, the cache is read without a count condition and with
            // pageSize -1, so all matching cached points in the window are appended.
            if ((now.Subtract(eTime).TotalHours <= 1))
            {
                var cacheKeyList = ek.GetCacheKey(macid, statTime, endTime);
                lineResults.AddRange(GetRedis(cacheKeyList, statTime, endTime, -1, playLBS));
            }


            var strngLine = new StringBuilder();
            var orderLineResults = lineResults.OrderBy(row => row.GpsTime);
            foreach (var line in orderLineResults)
            {
                var newPoint = Revision.LatLongToMars(line.Lon, line.Lat, mapType, option);
                // Coordinates use the format "0.#######", which gives at most seven decimals with
                // trailing zeros dropped; 113.1234500 becomes "113.12345".
                strngLine.Append(newPoint.Longitude.ToString("0.#######"));
                strngLine.Append(",");
                strngLine.Append(newPoint.Latitude.ToString("0.#######"));
                strngLine.Append(",");
                strngLine.Append((line.GpsTime > 19999999999 ? line.GpsTime : line.GpsTime * 1000));
                strngLine.Append(",");
                strngLine.Append(line.Speed);
                strngLine.Append(",");
                strngLine.Append(line.Dir);
                strngLine.Append(",");
                strngLine.Append(line.Status);
                strngLine.Append(",");
                strngLine.Append((int)line.SType);
                strngLine.Append(",");
                //原经纬度
                strngLine.Append(line.Lon);
                strngLine.Append(",");
                strngLine.Append(line.Lat);
                strngLine.Append(";");
            }
            return strngLine.ToString();
        }
    }
}
