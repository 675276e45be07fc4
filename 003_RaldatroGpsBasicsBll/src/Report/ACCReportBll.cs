/*
 * Builds an ACC report for one device: ACCReport resolves the user's macid, GetData collects ACC
 * status segments, and each segment becomes a numbered DTO with a localized duration and
 * time-zone-shifted times. GetData always reads the day-keyed Mongo repositories through GetMongo.
 * It also reads the Redis cache through GetRedis, but only when the end time is close to the
 * current hour. The two lists are concatenated and sorted by StartTime. Both readers keep segments
 * whose EndTime passes IsLegalTime against the range, then narrow them by ACC state through
 * GetDataByACCStateScreen.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    public class ACCReportBll
    {
        /// <summary>
        /// ACC统计报表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="accState"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public List<AccReportDto> ACCReport(Guid userid, DateTime beginTime, DateTime endTime, string accState, string language, double timeZone)
        {
            // An empty id gives null while an unknown user gives an empty list, so callers must
            // handle both results.
            if (userid == Guid.Empty) return null;
            // Widens the end by 59 minutes 59 seconds, so an end of 10:00 becomes 10:59:59 and the
            // whole final hour is covered; GetData receives this widened value.
            endTime = endTime.AddMinutes(59).AddSeconds(59);
            //获取单个设备
            GpsUserBll gpsUserBll = new GpsUserBll();
            var gpsUser = gpsUserBll.LoadById(userid);
            if (gpsUser == null) return new List<AccReportDto>();
            //获取ACC报表的数据
            var result = GetData(gpsUser.macid, beginTime, endTime, accState);
            //获取报表的数据转换成报表的dto
            var returnResult = new List<AccReportDto>();
            // NumberId counts from 1 in the StartTime order that GetData produces.
            int number = 0;
            foreach (var item in result)
            {
                number++;
                AccReportDto reportDto = new AccReportDto();
                reportDto.Macid = gpsUser.macid;
                reportDto.NumberId = number;
                reportDto.AccState = item.AccState.ToString();
                var beginDateTime = item.StartTime.GetTimeOrSeconds();
                var endDateTime = item.EndTime.GetTimeOrSeconds();
                // The span is truncated to whole seconds before GetStopDate renders it for the
                // language; a segment from 08:00:00 to 09:30:00 passes 5400.
                reportDto.Duration = new StayDetail().GetStopDate((int)(endDateTime - beginDateTime).TotalSeconds, language);//传入运行时间
                //加上时区,转成string
                reportDto.StartTime = beginDateTime.AddHours(timeZone).ToString();
                reportDto.EndTime = endDateTime.AddHours(timeZone).ToString();
                returnResult.Add(reportDto);
            }
            return returnResult;
        }

        public List<AccStatus> GetData(string macid, DateTime beginTime, DateTime endTime, string accState)
        {
            EquipmentKey equipmentKeyBll = new EquipmentKey();
            DateTime beginTimeHH = equipmentKeyBll.GetTimeHH(DateTime.UtcNow); //获取当前时间的HH时间
            DateTime endTimeHH = equipmentKeyBll.GetTimeHH(endTime);//验证时间是否落在前一个小时.

            List<AccStatus> result = new List<AccStatus>();

            // If GetTimeHH gives 14:00 for now and 13:00 for the end, the difference is 1 and
            // Redis is read as well; 12:00 gives 2 and only Mongo is read. An end later than now
            // gives a negative difference, which also reads Redis.
            if (beginTimeHH.Subtract(endTimeHH).TotalHours <= 1)//时间范围在1小时内
            {
                List<string> keyRedis = equipmentKeyBll.GetCacheKey(macid, beginTime, endTime);
                result.AddRange(GetRedis(beginTime, endTime, keyRedis, accState));
            }

            // Mongo is read on every request, whether or not Redis was read.
            Dictionary<DateTime, List<string>> keyMongo = equipmentKeyBll.GetDayKey(macid, beginTime, endTime);
            result.AddRange(GetMongo(beginTime, endTime, keyMongo, accState));
            // Redis results come first in the list, so this sort is what puts both sources into
            // one time order.
            result = result.OrderBy(row => row.StartTime).ToList();
            return result;
        }

        /// <summary>
        /// 读取mongo
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keyList"></param>
        /// <returns></returns>
        public List<AccStatus> GetMongo(DateTime beginTime, DateTime endTime, Dictionary<DateTime, List<string>> keyList, string accState)
        {
            List<AccStatus> result = new List<AccStatus>();
            long beginTimeLong = beginTime.GetTime();
            long endTimeLong = endTime.GetTime();
            foreach (var dayKeys in keyList)
            {
                // A repository is created for each day key, and Load receives all of that day's
                // keys in one call.
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var tempRepository = repositoryFactory.CreateGpsAccStatus(dayKeys.Key);

                var list = tempRepository.Load(dayKeys.Value.ToArray());

                foreach (var item in list)
                {
                    // Null entries in the loaded list are skipped instead of failing the report.
                    if (item == null) continue;
                    foreach (var gpsaccStatus in item.Data)
                    {
                        // The range test uses EndTime only, so a segment that began before
                        // beginTime but ended inside the range is kept.
                        if (!gpsaccStatus.EndTime.IsLegalTime(beginTimeLong, endTimeLong))
                        { continue; }
                        else
                        {
                            result.Add(gpsaccStatus);
                        }
                    }
                }
            }
            return GetDataByACCStateScreen(accState, result);
        }


        /// <summary>
        /// For "0" or "1" a new filtered list is returned; for any other value, null included, the
        /// list passed in is returned as it is.
        /// </summary>
        public List<AccStatus> GetDataByACCStateScreen(string accState, List<AccStatus> result)
        {
            switch (accState)
            {
                case "0"://acc是 也就是 熄火
                    result = result.Where(c => c.AccState == false).ToList();
                    break;
                case "1"://acc否 运行
                    result = result.Where(c => c.AccState == true).ToList();
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// 读取Redis
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<AccStatus> GetRedis(DateTime beginTime, DateTime endTime, List<string> keys, string accState)
        {

            List<AccStatus> result = new List<AccStatus>();
            Optimization.ReportsState.GpsAccStatusBll gpsAccStatusBll = new Optimization.ReportsState.GpsAccStatusBll();

            long beginTimeLong = beginTime.GetTime();
            long endTimeLong = endTime.GetTime();

            foreach (string key in keys)
            {
                var dataAccList = gpsAccStatusBll.Get(key);
                // Keys with no cached list are skipped.
                if (dataAccList == null) continue;
                foreach (var dataAcc in dataAccList)
                {
                    if (!dataAcc.EndTime.IsLegalTime(beginTimeLong, endTimeLong))
                    { continue; }
                    else
                    {

                        result.Add(dataAcc);
                    }
                }
            }
            return GetDataByACCStateScreen(accState, result);
        }
    }
}
