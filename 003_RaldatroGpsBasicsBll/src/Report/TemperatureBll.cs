/*
 * Builds a temperature time series for one device. GetTempList truncates the range to whole hours
 * and reads cached hours through GetRedis when the range ends within an hour of now. It always
 * reads stored days through GetMongo. The combined readings are sorted by time, and each reading's
 * text is parsed by GetTmeps into a map from sensor number to value, paired with a time shifted by
 * the caller's time-zone offset.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Optimization.ReportsState;
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.Temperatures;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    public class TemperatureBll
    {
        public IEnumerable<TemperatureOutDto> GetTempList(Guid loginID, double timeZone, long stime, long ttime, Guid userid) {

                IRepositoryFactory data = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            List<TemperatureOutDto> list = new List<TemperatureOutDto>();
           GpsUser user = data.CreateGpsUser().Load(userid);
            if (user == null) return list;
            string macid = user.macid;
            List<TempData> reslut = new List<TempData>();
           
            EquipmentKey key = new EquipmentKey();
         DateTime  curr = key.GetTimeHH(DateTime.UtcNow);
            // Formatting with a literal ":00:00" and parsing back drops minutes and seconds; 14:37
            // becomes 14:00.
            DateTime start = DateTime.Parse(stime.GetDateTime().ToString("yyyy-MM-dd HH:00:00"));
            // The end is truncated the same way and then pushed to the last second of its hour; a
            // ttime of 14:37 gives 14:59:59.
            DateTime end = DateTime.Parse(ttime.GetDateTime().ToString("yyyy-MM-dd HH:00:00")).AddMinutes(59).AddSeconds(59);
            DateTime max = key.GetTimeHH(end);
            // Same one-hour window as the fuel report: the cache is read only when max is no more
            // than an hour before the current hour, or later than it.
            if (curr.Subtract(max).TotalHours <= 1)
            {
                List<string> redisKeyList = key.GetCacheKey(macid, start, end);

                reslut.AddRange(GetRedis(redisKeyList, start, end));

            }

            reslut.AddRange(GetMongo(macid, start, end));

            // The cache and stored lists are each sorted separately, so the merged list is ordered
            // again here.
            reslut = reslut.OrderBy(row => row.AddTime).ToList();

            foreach (TempData temp in reslut) {

                list.Add(new TemperatureOutDto() { Time = temp.AddTime.GetTimeOrSeconds().AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"),
                    Temps = GetTmeps(temp.Temps)
                });
            }
            return list;
        }

        /// <summary>
        /// Parses text such as "1#23.5℃2#-4℃" into {1: 23.5, 2: -4}. Segments are split on '℃',
        /// spaces are removed, and each segment is split on '#'. Any part after a second '#' is
        /// ignored. A null tempC throws at Split.
        /// </summary>
        public Dictionary<int,double> GetTmeps(string tempC) {
            string[] tempCArry = tempC.Split('℃');

           Dictionary<int, double> dir = new Dictionary<int, double>();
           
            foreach (string temp in tempCArry) {
                if (string.IsNullOrEmpty(temp))
                {
                    continue;
                }

                string[] t1 = temp.Replace(" ", "").Split('#');

                // Segments without a '#' or with nothing after it, such as "3#", are dropped.
                if (t1.Length < 2 || string.IsNullOrEmpty(t1[1]))
                {
                    continue;
                }

                int key = 0;
                if (!int.TryParse(t1[0], out key))
                {
                    continue;
                }

                double tempValue = 0;

                // Parsing uses the current culture, so the decimal separator follows the thread's
                // culture settings.
                if (!double.TryParse(t1[1], out tempValue))
                {
                    continue;
                }

                // When a sensor number repeats, the first value is kept and later ones are
                // ignored.
                if (dir.ContainsKey(key))
                {
                    continue;
                }

                dir.Add(key, tempValue);


            }

            return dir;
        }



        /// <summary>
        /// 获取历史Mongo上温度
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IEnumerable<TempData> GetMongo(string macid, DateTime beginTime, DateTime endTime)
        {
            EquipmentKey key = new EquipmentKey();
            // Keys are grouped by a DateTime, and each group is loaded from the repository that
            // CreateGpsTemp opens for that date.
            Dictionary<DateTime, List<string>> mongoKeyList = key.GetDayKey(macid, beginTime, endTime);
            List<TempData> newData = new List<TempData>();
            foreach (KeyValuePair<DateTime, List<string>> kv in mongoKeyList)
            {
                IRepositoryFactory rf = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepositoryLoad<GpsTemp, string> repoMongo = rf.CreateGpsTemp(kv.Key);

                GpsTemp[] mongoData = repoMongo.Load(kv.Value.ToArray());

                foreach (GpsTemp item in mongoData)
                {
                    newData.AddRange(item.Data);
                }
            }

            // Returned as a deferred ordering, which runs when GetTempList adds it to its list.
            IEnumerable<TempData> result = newData.OrderBy(row => row.AddTime);
            return result;
        }

        /// <summary>
        /// 获取Redis上温度
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IEnumerable<TempData> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime)
        {
            List<TempData> data = new List<TempData>();

            GpsTempBll bll = new GpsTempBll();
            foreach (string key in keyList)
            {
                List<TempData> redisData = bll.Get(key);
                // Keys with nothing cached return null and are skipped.
                if (redisData == null)
                {
                    continue;
                }
                data.AddRange(redisData);
            }

            IEnumerable<TempData> result = data.OrderBy(row => row.AddTime);

            return result;
        }

    }
}
