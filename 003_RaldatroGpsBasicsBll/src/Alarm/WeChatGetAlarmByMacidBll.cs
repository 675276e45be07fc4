/*
 * Returns one page of a device's warnings of every classify, newest first, for display. Despite
 * the names, minTime is the upper bound and endTime the lower bound, and both are exclusive:
 * minTime 1700 and endTime 1000 keep only PTime values strictly between 1000 and 1700. Each
 * warning becomes a GetAlarmListDto with coordinates converted by Revision.LatLongToMars.
 */
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsBasicsBll.UserInfo;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.Framework.ToolKit;

namespace Raldatro.GpsBasicsBll.Alarm {
    public class WeChatGetAlarmByMacidBll {
        /// <param name="pageSize"></param>
        /// <param name="macid"></param>
        /// <param name="minTime"></param>
        /// <param name="endTime"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public List<GetAlarmListDto> GetWeChatGetAlarmByMacidList(int pageSize, string macid,
            long minTime, long endTime, string mapType, string language) {
            GpsUserBll gub = new GpsUserBll();
            GpsUser gu = gub.LoadByMacid(macid);

            GpsWarningBll gwb = new GpsWarningBll();

            List<GetAlarmListDto> result = new List<GetAlarmListDto>();

            // Sorting before Take keeps the pageSize most recent matches, so passing the oldest
            // Ptime of a page as minTime returns the next page.
            var warninfos = gwb.GetList(gu.Id).Where(c => c.PTime > endTime && c.PTime < minTime).
                OrderByDescending(c => c.PTime).Take(pageSize).ToList();

            foreach(var warn in warninfos) {
                GetAlarmListDto dto = new GetAlarmListDto();
                dto.Classify = warn.Classify;
                dto.Dir = warn.Dir;
                dto.FullName = gu.fullName;
                var p = Revision.LatLongToMars(warn.Lon, warn.Lat, mapType, language);
                dto.Lat = p.Latitude;
                dto.Lon = p.Longitude;
                dto.Macid = warn.Macid;
                // Ptime is passed through unconverted, with no timezone shift or formatting.
                dto.Ptime = warn.PTime;
                dto.Speed = warn.Speed;
                // Dir and Notea are copied as stored.
                dto.Notea = warn.Notea;
                result.Add(dto);
            }

            return result;

        }
    }
}
