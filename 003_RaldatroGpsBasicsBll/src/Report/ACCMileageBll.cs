/*
 * Builds ACC on/off segment reports for a user's device. The user is loaded by id and their macid
 * is passed to GetData, which merges segments read from cache keys (only when the end hour is
 * within one hour of the current UTC hour) with segments read from day-keyed repositories, then
 * sorts them by AccOnTime. ACCMileage maps each segment to a numbered row with formatted duration
 * and scaled mileage. ACCMileageMax builds the same rows and also sums mileage and raw time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Optimization.ReportsState;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// ACC时间与ACC里程
    /// </summary>
    public class ACCMileageBll
    {
        /// <summary>
        /// ACC时间与ACC里程
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="timeZone">时区</param>
        /// <returns></returns>
        public List<ACCMileageDto> ACCMileage(Guid userid, DateTime beginTime, DateTime endTime, string language, double timeZone)
        {
            List<ACCMileageDto> result = new List<ACCMileageDto>();
            // An empty id returns null, while an unknown user returns an empty list.
            if (userid == Guid.Empty) return null;
            // Extends the end to the last second of its hour, e.g. 10:00:00 becomes 10:59:59.
            endTime = endTime.AddMinutes(59).AddSeconds(59);

            var gpsUserBll = new GpsUserBll();
            GpsUser gpsUser = gpsUserBll.LoadById(userid);
            if (gpsUser == null) return result;
            var list = this.GetData(gpsUser.macid, beginTime, endTime);

            // NumberId follows the AccOnTime order from GetData, starting at 1.
            int id = 0;
            foreach (var model in list)
            {
                id++;

                ACCMileageDto resultModel = new ACCMileageDto();
                resultModel.NumberId = id;
                resultModel.AccOnTime = model.AccOnTime;
                resultModel.AccOffTime = model.AccOffTime;
                // The millisecond-style difference is divided by 1000 and truncated, e.g. on 1000
                // and off 61500 gives 60 before formatting.
                resultModel.Duration = new StayDetail().GetStopDate((int)(model.AccOffTime / 1000.0 - model.AccOnTime / 1000.0), language);
                // Divides by 100000 and rounds to two places, e.g. Mil 1234567 becomes 12.35.
                resultModel.AccMileage = Math.Round(model.Mil / 100000.0, 2);
                resultModel.AccOnLat = model.AccOnLat;
                resultModel.AccOnLng = model.AccOnLng;
                resultModel.AccOffLat = model.AccOffLat;
                resultModel.AccOffLng = model.AccOffLng;
                result.Add(resultModel);
            }
            return result;
        }


        /// <summary>
        /// ACC时间与ACC里程合计
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="timeZone">时区</param>
        /// <returns></returns>
        public ACCMileageMaxDto ACCMileageMax(Guid userid, DateTime beginTime, DateTime endTime, string language, double timeZone)
        {
            List<ACCMileageDto> result = new List<ACCMileageDto>();
            if (userid == Guid.Empty) return null;

            endTime = endTime.AddMinutes(59).AddSeconds(59);

            var gpsUserBll = new GpsUserBll();
            GpsUser gpsUser = gpsUserBll.LoadById(userid);
            // An unknown user yields an empty rows list with only rows set, whereas an empty id
            // yields null.
            if (gpsUser == null) return new ACCMileageMaxDto { rows = result };
            var list = GetData(gpsUser.macid, beginTime, endTime);

            int id = 0;
            foreach (var model in list)
            {
                id++;

                ACCMileageDto resultModel = new ACCMileageDto();
                resultModel.NumberId = id;
                resultModel.AccOnTime = model.AccOnTime;
                resultModel.AccOffTime = model.AccOffTime;
                resultModel.Duration = new StayDetail().GetStopDate((int)(model.AccOffTime / 1000.0 - model.AccOnTime / 1000.0), language);
                // The raw difference is kept separately from the formatted Duration so it can be
                // summed below.
                resultModel.Time = model.AccOffTime - model.AccOnTime;
                resultModel.AccMileage = Math.Round(model.Mil / 100000.0, 2);
                resultModel.AccOnLat = model.AccOnLat;
                resultModel.AccOnLng = model.AccOnLng;
                resultModel.AccOffLat = model.AccOffLat;
                resultModel.AccOffLng = model.AccOffLng;
                result.Add(resultModel);
            }



            //总里程数
            double totalMileage = 0;
            //总时间
            long totalTime = 0;
            foreach (var item in result)
            {
                totalMileage += item.AccMileage;
                totalTime += item.Time;

            }

            ACCMileageMaxDto resultMax = new ACCMileageMaxDto();
            resultMax.rows = result;
            resultMax.tatalMil = Math.Round(totalMileage, 2);
            resultMax.tatalTime = totalTime;

            return resultMax;
        }

        public List<AccMil> GetData(string macid, DateTime beginTime, DateTime endTime)
        {
            EquipmentKey key = new EquipmentKey();
            // Both sides are reduced by GetTimeHH before the hour difference is taken.
            var timeNow = key.GetTimeHH(DateTime.UtcNow);
            var timeData = key.GetTimeHH(endTime);

            List<AccMil> rows = new List<AccMil>();
            // Cache keys are consulted only when the end hour is at most one hour before the
            // current UTC hour; older ranges rely on the repository query alone.
            if (timeNow.Subtract(timeData).TotalHours <= 1)//如果在1小时内
            {
                //缓存数据
                var keyList = key.GetCacheKey(macid, beginTime, endTime);
                rows.AddRange(GetRedis(beginTime, endTime, keyList));
            }

            //查找mongo中的ACC的数据
            var dayKeyList = key.GetDayKey(macid, beginTime, endTime);
            // The repository query always runs and its rows are appended without removing
            // duplicates.
            rows.AddRange(GetMongo(beginTime, endTime, dayKeyList));
            // Sorting restores time order after rows from two sources are concatenated.
            rows = rows.OrderBy(row => row.AccOnTime).ToList();
            return rows;
        }

        public List<AccMil> GetMongo(DateTime beginTime, DateTime endTime, Dictionary<DateTime, List<string>> keyList)
        {
            List<AccMil> list = new List<AccMil>();
            var beginDay = beginTime.GetTime();
            var endDay = endTime.GetTime();

            foreach (var model in keyList)
            {
                // The factory is resolved again for each day entry, and CreateGpsAccMil picks the
                // store by that entry's day.
                var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var iGpsAcc = iRepositoryFactory.CreateGpsAccMil(model.Key);
                var result = iGpsAcc.Load(model.Value.ToArray());
                foreach (var item in result)
                {
                    // Null results from Load are skipped so missing documents do not stop the
                    // loop.
                    if (item == null)
                    {
                        continue;
                    };
                    foreach (var acc in item.Data)
                    {
                        // Only AccOnTime is checked, so a segment starting inside the range is
                        // kept even if it ends after endTime.
                        if (!acc.AccOnTime.IsLegalTime(beginDay, endDay))
                        {
                            continue;
                        }
                        list.Add(acc);
                    }
                }
            }
            return list;
        }

        public List<AccMil> GetRedis(DateTime beginTime, DateTime endTime, List<string> keys)
        {
            List<AccMil> list = new List<AccMil>();
            GpsAccStatusBll iGpsAcc = new GpsAccStatusBll();
            var beginDay = beginTime.GetTime();
            var endDay = endTime.GetTime();
            foreach (var key in keys)
            {
                // A key with no stored segments returns null and is skipped.
                var result = iGpsAcc.GetMil(key);
                if (result == null)
                {
                    continue;
                }
                foreach (var acc in result)
                {
                    // Uses the same AccOnTime filter as GetMongo so both sources are trimmed to
                    // the same range.
                    if (!acc.AccOnTime.IsLegalTime(beginDay, endDay))
                    {
                        continue;
                    }
                    list.Add(acc);
                }
            }
            return list;
        }
    }
}
