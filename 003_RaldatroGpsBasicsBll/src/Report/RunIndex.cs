using Raldatro.GpsModel;
using Raldatro.GpsModel.Reports;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 运行指数：设备按天（按时区）汇总的里程、超速次数、停车次数与围栏内外里程
    /// </summary>
    public class RunIndex
    {
        /// <summary>
        /// beginTime到endTime（UTC，最多31天）之间每天一行，取每小时的里程记录（存储的记录，最近的小时取缓存）。
        /// 天按timeZone划分，SpecificTime为该天0点（UTC）。showZeroMil为false时不返回没有里程、超速和停车的天。
        /// 每小时的里程记录里没有行驶时长，elapsedTime为0
        /// </summary>
        public List<OperationOverviewDto> ListRunIndex(DateTime beginTime, DateTime endTime, GpsUser user, double timeZone, bool showZeroMil)
        {
            var result = new List<OperationOverviewDto>();
            if (user == null || endTime < beginTime)
                return result;
            if (endTime.Subtract(beginTime).TotalDays > 31)
                endTime = beginTime.AddDays(31);

            var key = new EquipmentKey();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var records = new List<GpsMileage>();
            foreach (var day in key.GetDayKey(user.macid, beginTime, endTime))
            {
                foreach (var part in new Subsection().ArraySub(day.Value, 800))
                    records.AddRange(factory.CreateGpsMileage(day.Key).Load(part.ToArray()).Where(row => row != null));
            }
            var cacheKeys = key.GetCacheKey(user.macid, beginTime, endTime);
            if (cacheKeys.Count > 0)
            {
                var cached = factory.CreateGpsMileageCache().Load(cacheKeys.ToArray()).Where(row => row != null);
                var known = new HashSet<string>(records.Select(row => row.Id));
                records.AddRange(cached.Where(row => !known.Contains(row.Id)));
            }

            var days = new SortedDictionary<DateTime, OperationOverviewDto>();
            for (var day = beginTime.AddHours(timeZone).Date; day <= endTime.AddHours(timeZone).Date; day = day.AddDays(1))
            {
                var start = day.AddHours(-timeZone);
                days[day] = new OperationOverviewDto
                {
                    SpecificTime = start,
                    TimeOfDay = start.GetTime(),
                    userId = user.Id,
                    fullName = string.IsNullOrEmpty(user.fullName) ? user.platenumber : user.fullName
                };
            }
            foreach (var record in records)
            {
                OperationOverviewDto row;
                if (!days.TryGetValue(key.GetKeyMacidTimeHH(record.Id).TimeHH.AddHours(timeZone).Date, out row))
                    continue;
                row.mil += record.Mil;
                row.chaoSuCounts += record.OverSpeedCount;
                row.stopCount += record.StopCount;
                row.PFencIn += record.GetPFencIn();
                row.PFencOuter += record.GetPFencOuter();
            }
            foreach (var row in days.Values)
            {
                if (!showZeroMil && row.mil <= 0 && row.chaoSuCounts == 0 && row.stopCount == 0)
                    continue;
                row.mil = Math.Round(row.mil, 2);
                row.PFencIn = Math.Round(row.PFencIn, 2);
                row.PFencOuter = Math.Round(row.PFencOuter, 2);
                result.Add(row);
            }
            return result;
        }
    }
}
