using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：GPS平台报警信息
    /// </summary>
    public class palBll
    {
        /// <summary>
        /// 设备最新的cnt条报警（classify为逗号分隔的报警类型，为空或0时取全部）。
        /// alarmType按报警类型取说明；alarmType2是类型30在Describe为1时的说明
        /// </summary>
        public List<palDto> GetWarningList(string macid, string classify, string mapType, int cnt, string lang, string[] alarmType, string[] alarmType2)
        {
            var result = new List<palDto>();
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
                return result;
            var types = (classify ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(row => row.Trim()).Where(row => row != "0").ToList();
            var warns = new GpsWarningBll().GetList(user.Id).Where(row => row.Macid == macid);
            if (types.Count > 0)
                warns = warns.Where(row => types.Contains(row.Classify.ToString()));
            foreach (var warn in warns.OrderByDescending(row => row.PTime).Take(cnt > 0 ? cnt : int.MaxValue))
            {
                var point = Revision.LatLongToMars(warn.Lon, warn.Lat, mapType, lang);
                string message = warn.Classify >= 0 && warn.Classify < alarmType.Length ? alarmType[warn.Classify] : "";
                if (warn.Classify == 30 && warn.Describe == 1 && alarmType2.Length > 0)
                    message = alarmType2[0];
                result.Add(new palDto
                {
                    id = warn.Id.ToString(),
                    lat = point.Latitude.ToString(),
                    lng = point.Longitude.ToString(),
                    speed = warn.Speed.ToString(),
                    dir = warn.Dir.ToString(),
                    height = "",
                    accState = "",
                    ptime = warn.PTime.GetTimeOrSeconds().AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    classify = warn.Classify.ToString(),
                    classifyMsg = message,
                    visited = warn.GetIsRead().ToString(),
                    platenumber = string.IsNullOrEmpty(user.platenumber) ? user.fullName : user.platenumber
                });
            }
            return result;
        }
    }
}
