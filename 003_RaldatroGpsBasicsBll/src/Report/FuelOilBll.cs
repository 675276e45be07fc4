/*
 * Builds a fuel-level time series for one device over a time range. FuelOil resolves the user to a
 * device id and always reads stored history through GetMongo. It also reads the Redis cache
 * through GetRedis, but only when the end of the range is at most an hour before the current hour.
 * The two lists are merged, sorted by AddTime and turned into display rows whose times are shifted
 * by the caller's time-zone offset.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsBasicsBll.Optimization.ReportsState;
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 油量曲线BLL
    /// </summary>
    public class FuelOilBll
    {
        public IEnumerable<FuelOilOutDto> FuelOil(FuelOilDto dto, Guid loginID, double timeZone)
        {
            Guid userid = Guid.Empty;
            // If userID does not parse, userid stays Guid.Empty and is still passed to Load.
            Guid.TryParse(dto.userID, out userid);
            IRepositoryFactory data = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            GpsUser user = data.CreateGpsUser().Load(userid);
            if (user == null) return new List<FuelOilOutDto>();
            string macid = user.macid;
            List<FuelOilOutDto> list = new List<FuelOilOutDto>();
            EquipmentKey key = new EquipmentKey();
            DateTime curr = key.GetTimeHH(DateTime.UtcNow);
            DateTime start = dto.stime.GetDateTime();
            // Stretches the end of the range by 59:59, so a ttime of 14:00:00 covers up to
            // 14:59:59 and the last requested hour is included whole.
            DateTime end = dto.ttime.GetDateTime().AddMinutes(59).AddSeconds(59);
            DateTime max = key.GetTimeHH(end);
            List<FuelOil> redisData = new List<FuelOil>();
            List<string> redisKeyList;
            // Recent hours are read from the cache as well. With curr at 10:00 and max at 09:00
            // the difference is 1, so the cache is read; with max at 08:00 it is 2 and the cache
            // is skipped. A range ending in the future gives a negative difference and is also
            // read.
            if (curr.Subtract(max).TotalHours <= 1)
            {
                redisKeyList = key.GetCacheKey(macid, start, end);
                redisData.AddRange(GetRedis(redisKeyList, start, end));
            }

            redisData.AddRange(GetMongo(macid, start, end));
            // Each source is sorted on its own, so the combined list has to be sorted again to be
            // in time order.
            redisData = redisData.OrderBy(row => row.AddTime).ToList();
            foreach (FuelOil re in redisData)
            {

                list.Add(new FuelOilOutDto
                {
                    Time = re.AddTime.GetTimeOrSeconds().AddHours(timeZone).ToString("yyyy-MM-dd HH:mm:ss"),
                    Fuel = re.Oil,
                    ViceFuel = re.ViceOil
                });
            }

            return list;
        }


        /// <summary>
        /// 获取历史Mongo上油量
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IEnumerable<FuelOil> GetMongo(string macid, DateTime beginTime, DateTime endTime)
        {
            EquipmentKey key = new EquipmentKey();
            // GetDayKey groups the document keys by a DateTime. Each group is loaded from the
            // repository that CreateGpsFuelOil opens for that date.
            Dictionary<DateTime, List<string>> mongoKeyList = key.GetDayKey(macid, beginTime, endTime);
            List<FuelOil> newData = new List<FuelOil>();
            foreach (KeyValuePair<DateTime, List<string>> kv in mongoKeyList)
            {
                IRepositoryFactory rf = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepositoryLoad<GpsFuelOil, string> repoMongo = rf.CreateGpsFuelOil(kv.Key);

                GpsFuelOil[] mongoData = repoMongo.Load(kv.Value.ToArray());

                foreach (GpsFuelOil item in mongoData)
                {
                    // A key with no stored document comes back as a null entry and adds nothing.
                    if (item == null)
                    {
                        continue;
                    }
                    newData.AddRange(item.Data);
                }
            }

            // The ordering is deferred and only runs when the caller enumerates the result, which
            // FuelOil does once through AddRange.
            IEnumerable<FuelOil> result = newData.OrderBy(row => row.AddTime);
            return result;
        }

        /// <summary>
        /// 获取Redis上油量
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IEnumerable<FuelOil> GetRedis(List<string> keyList, DateTime beginTime, DateTime endTime)
        {
            List<FuelOil> data = new List<FuelOil>();

            GpsFuelOilBll bll = new GpsFuelOilBll();
            foreach (string key in keyList)
            {
                List<FuelOil> redisData = bll.Get(key);
                // A cache key with no entry returns null and is skipped, so missing hours leave
                // gaps rather than failing.
                if (redisData == null)
                {
                    continue;
                }
                data.AddRange(redisData);
            }

            IEnumerable<FuelOil> result = data.OrderBy(row => row.AddTime);

            return result;
        }
    }
}
