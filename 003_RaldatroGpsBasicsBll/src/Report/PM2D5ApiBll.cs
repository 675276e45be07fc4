/*
 * Builds a time series of air-quality readings for one user's device over a requested time window.
 * GetPM2D5List gets the device id from the user record and widens the window to whole hours. It
 * reads records from Redis when the window ends recently, and from Mongo in every case. It then
 * merges both sets by AddTime and splits each record's '|'-separated reading string into the
 * fields of PM2D5Dto. GetMongo and GetRedis look up keys that EquipmentKey derives, and each
 * returns its records sorted by AddTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.GpsModel.ReportsState;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Caching;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Repositories;
using Raldatro.LocationService.Dtos.Temperatures;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.Report
{
    public class PM2D5ApiBll
    {
        /// <param name="stime">开始时间</param>
        /// <param name="ttime">结束时间</param>
        public IEnumerable<PM2D5Dto> GetPM2D5List(Guid loginID, double timeZone, long stime, long ttime, Guid userid)
        {
            List<PM2D5Dto> list = new List<PM2D5Dto>();
            // The device id comes from the user record. A userid that loads no user gives an empty
            // list.
            GpsUser gpsuser = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser().Load(userid);
            if (gpsuser == null) return list;
            string macid = gpsuser.macid;
            //查询出报表
            List<AirQualityData> dataList = new List<AirQualityData>();
            //按当前时间，查询需要读取的key
            EquipmentKey key = new EquipmentKey();
            DateTime minRawNow = key.GetTimeHH(DateTime.UtcNow);//获取默认当前时间的前一小时取点，搜索Mongo范围
            //1秒变成时间
            DateTime toTime = stime.GetDateTime();
            DateTime beginTime = DateTime.Parse(toTime.ToString("yyyy-MM-dd HH:00:00"));

            //1秒变成时间
            toTime = ttime.GetDateTime();
            DateTime endTime = DateTime.Parse(toTime.ToString("yyyy-MM-dd HH:00:00"));
            // The end is pushed to the last second of its hour, so 14:20 becomes 14:59:59. Both
            // this value and the hour-start begin are used as Redis and Mongo bounds.
            endTime = endTime.AddMinutes(59);
            endTime = endTime.AddSeconds(59);//结束时间59分59秒
            DateTime rawEndTime = key.GetTimeHH(endTime);
            // Redis is read only when the hour key of the end lies at most one hour before the
            // hour key of now. An end later than now also passes, because the difference is then
            // negative. Older windows are read from Mongo alone.
            if (minRawNow.Subtract(rawEndTime).TotalHours <= 1)
            {
                List<string> redisKeyList = key.GetCacheKey(macid, beginTime, endTime);
                //进行Redis数据源查找
                dataList.AddRange(this.GetRedis(redisKeyList, beginTime, endTime));
            }

            //进行Mongon数据源查找
            dataList.AddRange(GetMongo(macid, beginTime, endTime));
            //根据插入时间排序
            dataList = dataList.OrderBy(row => row.AddTime).ToList();

            foreach (AirQualityData item in dataList)
            {
                string carbon = item.AirQuality;
                // Each reading must hold at least six '|' segments, and each of the first six must
                // contain a ':'. Fewer segments, or a missing colon, make the indexing below
                // throw. A null AirQuality also fails here.
                string[] carbonArray = carbon.Split('|');
                string humidity = "";
                string temperature = "";
                string pm_1 = "";
                string pm_2_5 = "";
                string pm_10 = "";
                string airPressure = "";
                foreach (string carbonobj in carbonArray)
                {
                    string[] carbonobjArray = carbonArray[0].Split(':');
                    string[] temperatureArray = carbonArray[1].Split(':');
                    string[] humidityArray = carbonArray[2].Split(':');
                    string[] pm_1Array = carbonArray[3].Split(':');
                    string[] pm_2_5Array = carbonArray[4].Split(':');
                    string[] pm_10Array = carbonArray[5].Split(':');
                    humidity = carbonobjArray[1];
                    temperature = temperatureArray[1];
                    pm_1 = humidityArray[1];
                    pm_2_5 = pm_1Array[1];
                    pm_10 =pm_2_5Array[1];
                    airPressure = pm_10Array[1];
                }

                // The time shown is AddTime moved by timeZone hours. Temps keeps the unsplit
                // reading string.
                list.Add(new PM2D5Dto { Time = item.AddTime.GetTimeOrSeconds().AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"), Temps = item.AirQuality, V00 = humidity , V01 =temperature , V02 =pm_1 , V03 =pm_2_5 , V04 =pm_10 , V05 =airPressure  });
            }

            return list;
        }
        /// <summary>
        /// Mongo数据源
        /// </summary>
        public IEnumerable<AirQualityData> GetMongo(string macid, DateTime beginTime, DateTime endTime)
        {
            EquipmentKey key = new EquipmentKey();
            // The keys are grouped by day. Each day needs its own repository from
            // CreateGpsAirQuality, and each repository loads that day's keys in one call.
            Dictionary<DateTime, List<string>> daykeyList = key.GetDayKey(macid, beginTime, endTime);
            List<AirQualityData> dataList = new List<AirQualityData>();

            foreach (KeyValuePair<DateTime, List<string>> item in daykeyList)
            {
                IRepositoryFactory repoFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepositoryLoad<GpsAirQuality, string> repository = repoFactory.CreateGpsAirQuality(item.Key);
                GpsAirQuality[] gpsAirQualityArray = repository.Load(item.Value.ToArray());
                foreach (GpsAirQuality gpsAirQuality in gpsAirQualityArray)
                {
                    dataList.AddRange(gpsAirQuality.Data);
                }
            }
            return dataList.OrderBy(row => row.AddTime);
        }
        /// <summary>
        /// 报表Redis数据源
        /// </summary>
        public IEnumerable<AirQualityData> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime)
        {
            List<AirQualityData> dataList = new List<AirQualityData>();

            Optimization.ReportsState.GpsAirQualityRedisBll gpsAirQualityRedisBll = new Optimization.ReportsState.GpsAirQualityRedisBll();

            foreach (string rediskey in keyList)
            {
                List<AirQualityData> dataListtemp = gpsAirQualityRedisBll.Get(rediskey);
                // A Redis key with no stored list is skipped, so a missing hour does not stop the
                // other keys from being read.
                if (dataListtemp == null)
                {
                    continue;
                }
                dataList.AddRange(dataListtemp);
            }
            return dataList.OrderBy(row => row.AddTime);
        }
    }
}
