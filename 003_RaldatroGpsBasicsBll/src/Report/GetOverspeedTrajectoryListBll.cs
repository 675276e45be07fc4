/*
 * Lists a device's track points at or above a speed threshold, optionally thinned to one point per
 * interval, each with a localized status text. GetList resolves the user and collects points from
 * the day-keyed Mongo history through GetMongo. When the end time is near the current hour, it
 * also collects points from the Redis cache through GetRedis, then sorts everything by GpsTime.
 * Both readers apply the same filters: GpsTime in range by IsLegalTime, speed not below speedLt,
 * nonzero latitude and longitude, then interval thinning. For each point, GetStateData parses the
 * Status string and, guided by the device type GetModelSet finds from the equipment's macname,
 * appends one label:value entry per supported feature.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.XMLSystem;
namespace Raldatro.GpsBasicsBll.Report
{
    public class GetOverspeedTrajectoryListBll
    {
        /// <summary>
        /// 根据条件获取轨迹数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="userid"></param>
        /// <param name="speedLt">速度大于等于speedLt</param>
        /// <param name="trajectoryInterval">轨迹间隔</param>
        /// <returns></returns>
        public List<GetOverspeedTrajectoryListDto> GetList(DateTime beginTime, DateTime endTime, Guid userid, double speedLt, int trajectoryInterval,string language)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserBll = repositoryFactory.CreateGpsUser();

            // FirstOrDefault can yield null for an unknown id; an empty list is returned then.
            var gpsUser = gpsUserBll.Query().FirstOrDefault(c => c.Id == userid);
            if (gpsUser == null) return new List<GetOverspeedTrajectoryListDto>();
            // Mongo is always read first; Redis points are appended afterwards, and only inside
            // the cache window.
            List<Route> tempResult = GetMongo(beginTime, endTime, gpsUser.macid, speedLt, trajectoryInterval).ToList();

            EquipmentKey equipmentKeyBll = new EquipmentKey();
            DateTime beginTimeHH = equipmentKeyBll.GetTimeHH(DateTime.UtcNow); //获取当前时间的HH时间
            DateTime endTimeHH = equipmentKeyBll.GetTimeHH(endTime);//验证时间是否落在前一个小时.

            // If GetTimeHH gives 14:00 for now and 13:00 for the end, the difference of 1 reads
            // Redis as well; a difference of 2 or more uses Mongo only.
            if (beginTimeHH.Subtract(endTimeHH).TotalHours <= 1)//时间范围在1小时内
            {
                List<string> keyRedis = equipmentKeyBll.GetCacheKey(gpsUser.macid, beginTime, endTime);
                tempResult.AddRange(GetRedis(keyRedis, beginTime, endTime, speedLt, trajectoryInterval));
            }
            // Sorting merges the two sources into one time order; each source was thinned on its
            // own, so the interval is not enforced across the boundary between Mongo and Redis
            // points.
            var result = tempResult.OrderBy(row => row.GpsTime);
            List<GetOverspeedTrajectoryListDto> returnResult = new List<GetOverspeedTrajectoryListDto>();
            // Ids count from 1 in the sorted order.
            int i = 1;
            // The device type is looked up once through the equipment's macname and then shared by
            // GetStateData for every point.
            var gps = new GpsEquipmentBll().LoadOrDefault(gpsUser.macid);
            var models = GetModelSet(gps.macname);
            foreach (var item in result)
            {

                // GpsTime is multiplied by 1000 in the DTO, so 100 becomes 100000, while Speed,
                // Lon and Lat are copied unchanged and MacidName takes the user's fullName.
                returnResult.Add(new GetOverspeedTrajectoryListDto()
                {
                    Id = i++,
                    MacidName =gpsUser.fullName,
                    GpsTime=item.GpsTime*1000,
                    Speed=item.Speed,
                    State=GetStateData(item,models,language),
                    Lon = item.Lon,
                    Lat = item.Lat
                });
            }
            return returnResult;
        }


        /// <summary>
        /// 从mongo中获取轨迹数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="macid"></param>
        /// <param name="speedLt"></param>
        /// <param name="trajectoryInterval"></param>
        /// <returns></returns>
        public IEnumerable<Route> GetMongo(DateTime beginTime, DateTime endTime, string macid, double speedLt, int trajectoryInterval)
        {

            EquipmentKey equipmentKeyBll = new EquipmentKey();
            Dictionary<DateTime, List<string>> keyMongo = equipmentKeyBll.GetDayKey(macid, beginTime, endTime);

            List<Route> result = new List<Route>();

            long beginTimeLong = beginTime.GetTime();
            long endTimeLong = endTime.GetTime();

            // preTime holds the GpsTime of the last kept point across all days and keys of this
            // call; 0 means no point has been kept yet.
            long preTime = 0;
            foreach (var dayKeys in keyMongo)
            {
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var tempRepository = repositoryFactory.CreateGpsHistory(dayKeys.Key);

                // Keys are loaded one at a time, so a failure loses only that key's points.
                foreach (var key in dayKeys.Value)
                {
                    try
                    {
                        var item = tempRepository.Load(key);
                        if (item == null) continue;
                        foreach (var route in item.Data)
                        {
                            if (!route.GpsTime.IsLegalTime(beginTimeLong, endTimeLong))
                            { continue; }
                            else
                            {
                                // Points slower than speedLt are dropped, so a speedLt of 80 keeps
                                // speeds of 80 and above.
                                if (route.Speed < speedLt) continue;
                                // A zero latitude or longitude drops the point.
                                if (route.Lat == 0 || route.Lon == 0) continue;
                                // An interval of 0 turns thinning off and keeps every point that
                                // passed the filters.
                                if (trajectoryInterval == 0)
                                {
                                    result.Add(route);
                                }
                                else
                                {
                                    // With an interval of 30 and times 100, 115, 130, 150 and 160,
                                    // the kept points are 100, 130 and 160: a gap of exactly the
                                    // interval is kept, while a smaller gap is skipped.
                                    if (preTime == 0)
                                    {
                                        preTime = route.GpsTime;
                                        result.Add(route);
                                    }
                                    else if (route.GpsTime - preTime < trajectoryInterval)
                                    { }
                                    else
                                    {
                                        preTime = route.GpsTime;
                                        result.Add(route);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged with its key and the loop goes on with the next key.
                        Logger.Error(string.Format("获取mongo中的轨迹数据:{0}", key), ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 从redis中查找轨迹数据
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="speedLt"></param>
        /// <returns></returns>
        public IEnumerable<Route> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime, double speedLt, int trajectoryInterval)
        {
            List<Route> result = new List<Route>();
            Optimization.Reports.GpsHistoryBll gpsHistory = new Optimization.Reports.GpsHistoryBll();
            long beginTimeLong = beginTime.GetTime();
            long endTimeLong = endTime.GetTime();
            // This preTime starts again at 0, independent of the one in GetMongo.
            long preTime = 0;
            foreach (string key in keyList)
            {
                List<Route> route = gpsHistory.Get(key);
                // Keys with no cached list are skipped.
                if (route == null) continue;
                foreach (var item in route)
                {
                    if (!item.GpsTime.IsLegalTime(beginTimeLong, endTimeLong))
                    { continue; }
                    else
                    {
                        // These are the same speed, coordinate and thinning rules as in GetMongo,
                        // applied in key order.
                        if (item.Speed < speedLt) continue;
                        if (item.Lat == 0 || item.Lon == 0) continue;
                        if (trajectoryInterval == 0)
                        {
                            result.Add(item);
                        }
                        else
                        {
                            if (preTime == 0)
                            {
                                preTime = item.GpsTime;
                                result.Add(item);
                            }
                            else if (item.GpsTime - preTime < trajectoryInterval)
                            { }
                            else
                            {
                                preTime = item.GpsTime;
                                result.Add(item);
                            }
                        }
                    }
                }
            }
            return result;
        }

        private GpsModel.GpsDeviceType GetModelSet(string macname)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsDeviceTypeBll = repositoryFactory.CreateGpsDeviceType();
            // Returns the device type whose Id equals macname, or null when none matches.
            var data = gpsDeviceTypeBll.Query().Where(o => o.Id == macname).FirstOrDefault();
            return data;
        }

        private string GetStateData(Route data,GpsModel.GpsDeviceType dat,string lg)
        {
            StringBuilder result = new StringBuilder();
            // Every entry has the form label:value; and the direction entry always comes first.
            result.Append(string.Format("{0}:{1};", GetLanguage(lg, "dir"), data.Dir)); //方向
            // Status is expected to contain both "bool#" and "value#"; the text after each marker
            // is split on '|' into positional fields read by index below.
            var outputs = data.Status.Split(new string[] { "bool#" }, StringSplitOptions.None)[1].Split('|');
            var values = data.Status.Split(new string[] { "value#" }, StringSplitOptions.None)[1].Split('|');

            // Each entry is added only when the device type enables that feature and the field is
            // not empty; for on/off flags in outputs, "1" selects the second label.
            if (dat.Acc != 0 && outputs[0] != "")  //Acc开关
            {

                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "ACCStatus"), outputs[0] == "1" ? GetLanguage(lg, "ACCOn") : GetLanguage(lg, "ACCOff")));
            }
            result.Append(string.Format("{0}:{1};", GetLanguage(lg, "SignalType"), data.SType.ToString()));//信号类型
            if (dat.Guard > 0 && outputs[1] != "")  //设防
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "guard"), outputs[1] == "1" ? GetLanguage(lg, "guardOpt2") : GetLanguage(lg, "guardOpt1")));
            }
            if (dat.OilElec > 0 && outputs[2] != "")  //开油路电路
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "oilElec"), outputs[2] == "1" ? GetLanguage(lg, "oilOpt2") : GetLanguage(lg, "oilOpt1")));
            }
            if (dat.BetteryVNumber > 0 && values[4] != "")  //外部电池电压
            {
                var valData = "";
                // A battery value above 100 is shown in volts after subtracting 100, so "112.5"
                // gives "12.5V"; otherwise it is shown as a percentage, so "80" gives "80%".
                if (double.Parse(values[4]) > 100)
                    valData = string.Format("{0}V", double.Parse(values[4]) - 100);
                else
                    valData = string.Format("{0}%", values[4]);
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "betteryV"), valData));
            }
            if (dat.PowerVNumber > 0 && values[5] != "")  //电源电压
            {
                // Power, satellite, GSM, temperature, weight, oil and rotation readings are shown
                // as the raw field text.
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "voltage"), values[5]));
            }
            if (dat.GpsCountNumber > 0 && values[6] != "")  //可见卫星数量
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "SatelliteNumber"), values[6]));
            }
            if (dat.GsmLevelNumber > 0 && values[7] != "")  //GSM信号强度
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "gsmlevel"), values[7]));
            }
            if (dat.Door > 0 && outputs[4] != "")  //车门
            {
                // The door entry reuses the ACCOn and ACCOff labels for its two states.
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "door"), outputs[4] == "1" ? GetLanguage(lg, "ACCOn") : GetLanguage(lg, "ACCOff")));
            }
            if (dat.TempcNumber > 0 && values[3] != "") //温度传感器1
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "tempc"), values[3]));
            }
            if (dat.WeightNumber > 0 && values[2] != "") //称重1
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "weightNumber"), values[2]));
            }
            if (dat.OilNumber > 0 && values[1] != "") //油量
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "oilNumber"), values[1]));
            }
            if (dat.Clockwise > 0 && values[8] != "") //转速
            {
                result.Append(string.Format("{0}:{1};", GetLanguage(lg, "Clockwise"), values[8]));
            }

            return result.ToString();
        }
        
        private string GetLanguage(string language, string key)
        {
            // Looks the key up in the language table for the given language through XMLAPI.
            return XMLAPI.Lang.getHashByKey(language, key, false);

        }
    }
}
