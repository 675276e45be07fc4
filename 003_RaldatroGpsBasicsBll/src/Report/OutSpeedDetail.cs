using Raldatro.GpsBasicsBll.Optimization.Reports;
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
    /// 超速详情：设备在时间段内的超速记录（存储的每小时记录，最近的小时取缓存）
    /// </summary>
    public class OutSpeedDetail
    {
        /// <summary>
        /// 按开始时间排列的超速记录，时间按timeZone显示；设备为null时为空集合
        /// </summary>
        public List<SpeedingDto> GetOutSpeedDetailList(DateTime beginTime, DateTime endTime, GpsUser user, double timeZone)
        {
            var result = new List<SpeedingDto>();
            if (user == null)
                return result;
            var key = new EquipmentKey();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var records = new List<SpeedData>();
            var seen = new HashSet<string>();
            foreach (var day in key.GetDayKey(user.macid, beginTime, endTime))
            {
                var store = factory.CreateGpsSpeeding(day.Key);
                foreach (var hour in store.Load(day.Value.ToArray()).Where(row => row != null && row.Data != null))
                {
                    seen.Add(hour.Id);
                    records.AddRange(hour.Data);
                }
            }
            var cache = new GpsSpeedingsBll();
            foreach (var hourKey in key.GetCacheKey(user.macid, beginTime, endTime).Where(row => !seen.Contains(row)))
            {
                var list = cache.Get(hourKey);
                if (list != null)
                    records.AddRange(list);
            }
            int id = 0;
            foreach (var row in records.OrderBy(row => row.StartTime.GetTimeOrSeconds()))
            {
                DateTime start = row.StartTime.GetTimeOrSeconds(), stop = row.EndTime.GetTimeOrSeconds();
                if (start > endTime || stop < beginTime)
                    continue;
                result.Add(new SpeedingDto
                {
                    id = ++id,
                    fullName = user.fullName,
                    beginDate = start.AddHours(timeZone).ToString(),
                    endDate = stop.AddHours(timeZone).ToString(),
                    speed = row.Speed,
                    second = (int)(stop - start).TotalSeconds
                });
            }
            return result;
        }
    }
}
