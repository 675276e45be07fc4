using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：轨迹回放
    /// </summary>
    public class phisBll
    {
        /// <summary>
        /// 设备在UTC时间段内的轨迹点（最多1000个，先取存储的记录，最近一小时再从缓存补足），
        /// 坐标转换为mapType的坐标，时间按东八区显示
        /// </summary>
        public List<phisDto> GetHistoryInfo(string macid, DateTime stime, DateTime ttime, string maptype, string lang)
        {
            const int limit = 1000;
            var historyBll = new GetHistoryMByMUtcBll();
            var routes = historyBll.GetMongo(stime, ttime, macid, limit).ToList();
            var key = new EquipmentKey();
            if (key.GetTimeHH(DateTime.UtcNow).Subtract(key.GetTimeHH(ttime)).TotalHours <= 1 && routes.Count < limit)
                routes.AddRange(historyBll.GetRedis(key.GetCacheKey(macid, stime, ttime), stime, ttime, limit - routes.Count));
            var result = new List<phisDto>();
            foreach (var row in routes.OrderBy(row => row.GpsTime))
            {
                var point = Revision.LatLongToMars(row.Lon, row.Lat, maptype, lang);
                result.Add(new phisDto
                {
                    lat = point.Latitude.ToString(),
                    lng = point.Longitude.ToString(),
                    speed = row.Speed.ToString(),
                    dir = row.Dir.ToString(),
                    height = "",
                    accState = "",
                    gpstime = row.GpsTime.GetTimeOrSeconds().AddHours(8).ToString("yyyy-MM-dd HH:mm:ss")
                });
            }
            return result;
        }
    }
}
