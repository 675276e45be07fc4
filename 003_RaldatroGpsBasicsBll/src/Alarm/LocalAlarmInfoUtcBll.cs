/*
 * Builds the real-time alarm feed for one school_id: warnings added after max_time, newest PTime
 * first, joined with their device users. Distinct macids are collected first so that users load in
 * one LoadDictByMacids call. Each warning then becomes a RealTimeAlarmInfoDto with converted
 * coordinates.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.Framework.ToolKit;
using Raldatro.LocationService.Dtos.AlarmDtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    /// <summary>
    /// 获取实体
    /// </summary>
    public class LocalAlarmInfoUtcBll {
        /// <summary>
        /// 取得报警列表信息
        /// </summary>
        /// <param name="max_time">数据最大更新时间</param>
        /// <param name="pageSize"></param>
        /// <param name="school_id"></param>
        /// <param name="mapType"></param>
        /// <returns></returns>
        public List<RealTimeAlarmInfoDto> GetAlarmList(long max_time, Guid school_id, string mapType, int pageSize = 200) {
            // Selection uses AddTime but ordering uses PTime. gps_time below carries AddTime,
            // which is the value compared with max_time.
            List<GpsWarn> alarms = new GpsWarningBll().GetList(school_id).Where(c => c.AddTime > max_time).
                OrderByDescending(c => c.PTime).ToList();


            List<RealTimeAlarmInfoDto> result = new List<RealTimeAlarmInfoDto>();
            // With no new warnings, the user lookup is skipped.
            if (alarms.Count == 0) return result;

            HashSet<string> macidHashSet = new HashSet<string>();
            foreach(var entity in alarms) {
                // HashSet.Add already ignores duplicates; the Contains check only skips the call.
                if (macidHashSet.Contains(entity.Macid)) continue;
                macidHashSet.Add(entity.Macid);
            }

            var users = new GpsUserBll().LoadDictByMacids(macidHashSet.ToArray());
            foreach (var alarm in alarms) {
                GpsUser temp;
                // Warnings whose macid has no user, or maps to a null user, are left out of the
                // result.
                if(!users.TryGetValue(alarm.Macid,out temp)) continue;
                if (temp == null) continue;
                var item = new RealTimeAlarmInfoDto();

                // An empty language is passed to the coordinate conversion.
                var p = Revision.LatLongToMars(alarm.Lon, alarm.Lat, mapType, "");

                item.id = alarm.Id;
                item.user_id = temp.Id;
                item.macid = alarm.Macid;
                item.user_name = temp.fullName;
                item.macname = "";
                item.type_id = alarm.Classify;
                item.classifyDescribe = alarm.Describe;
                item.course = alarm.Dir;
                item.jingdu = p.Longitude;
                item.weidu = p.Latitude;
                item.send_time = alarm.PTime;
                item.gps_time = alarm.AddTime;
                // Formats to at most two decimals with trailing zeros dropped: 12.5 becomes "12.5"
                // and 12.0 becomes "12".
                item.speed = alarm.Speed.ToString("0.##");
                item.status = 0;
                item.gps_status = alarm.GetNotea();
                
                result.Add(item);
            }

            return result;
        }
    }
}
