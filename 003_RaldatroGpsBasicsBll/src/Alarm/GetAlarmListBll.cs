/*
 * Returns one page of a device's warnings of a single classify, newest first, shaped for display.
 * Rows are taken only when their PTime is strictly before minTime, so a caller can page backwards
 * by passing the oldest time already shown. Coordinates go through Revision.LatLongToMars with the
 * map type and language, and times are formatted according to timeformat.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    /// <summary>
    /// 取得报警数据
    /// </summary>
    public class GetAlarmListBll {
        /// <summary>
        /// 取得报警数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="classify"></param>
        /// <param name="minTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="timezone"></param>
        /// <param name="mapType"></param>
        /// <param name="lang"></param>
        /// <param name="timeformat"></param>
        /// <returns></returns>
        public List<AlarmShortInfoDto> GetList(string macid, int classify, DateTime minTime, int pageSize, double timezone,
            string mapType, string lang, string timeformat) {
            GpsWarningBll wb = new GpsWarningBll();
            GpsUserBll gub = new GpsUserBll();
            GpsUser gu = gub.LoadByMacid(macid);

            List<AlarmShortInfoDto> result = new List<AlarmShortInfoDto>();

            // Ordering happens before Take, so the page holds the pageSize most recent matches.
            var datas = wb.GetList(gu.Id).Where(c => c.Classify == classify && 
            c.PTime < minTime.GetTime()).OrderByDescending(c => c.PTime).Take(pageSize).ToList();

            foreach(var info in datas) {
                // Every row here already equals classify, so a classify of 0 or below drops all
                // rows and yields an empty list.
                if (info.Classify <= 0) continue;
                var p = Revision.LatLongToMars(info.Lon, info.Lat, mapType, lang);
                // ptime is the raw PTime when timeformat is "timestamp". Otherwise PTime is
                // converted to a DateTime and shifted by timezone hours, so 8 adds eight hours and
                // 5.5 adds five and a half.
                result.Add(new AlarmShortInfoDto() {
                    classify = info.Classify,
                    id = info.Id,
                    fullName = gu.fullName,
                    speed = info.Speed,
                    lon = p.Longitude,
                    lat = p.Latitude,
                    ptime = timeformat == "timestamp" ? info.PTime.ToString() : info.PTime.GetDateTime().AddHours(timezone).ToString(),
                    Notea = info.Notea
                });
            }

            return result;
        }
    }
}
