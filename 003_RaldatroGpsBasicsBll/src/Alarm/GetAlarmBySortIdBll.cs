/*
 * Pages through an account's alarms, newest first. Both methods take the records strictly older
 * than a cursor time, sort them by position time descending and keep at most pageSize. They then
 * load the owning users in one batch and map the remaining rows to DTOs. The first method takes a
 * local cursor time and returns local times with adjusted coordinates. The tracker method works on
 * raw PTime values and raw coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationExpandService.Address;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.Alarm
{
    /// <summary>
    /// 根据登入账号查询报警数据
    /// </summary>
    public class GetAlarmBySortIdBll
    {
        public List<AlarmInfoDto> GetAlarmBySortIdList(Guid operatorId, DateTime minTime, int pageSize, double timezone, string language, string mapType)
        {
            GpsWarningBll warnbll = new GpsWarningBll();
            // The local cursor is turned back to UTC and then into PTime's numeric form. For
            // example, a 12:00 cursor at timezone 8 compares against 04:00 UTC. Rows whose PTime
            // equals the cursor are excluded, so passing the oldest ptime of one page fetches the
            // next.
            var warnList = warnbll.GetList(operatorId).Where(c => c.PTime < minTime.AddHours(-timezone).GetTime()).OrderByDescending(c => c.PTime).Take(pageSize).ToList();
            var warnListInfo = new List<AlarmInfoDto>();
            HashSet<string> macids = new HashSet<string>();
            // An empty page returns an empty list without loading any users.
            if (warnList.Count == 0)
                return warnListInfo;
            //获取当前用户旗下所有的Gps
            foreach (var d in warnList)
            {
                // Collects each distinct macid so the users can be fetched in a single call.
                if (macids.Contains(d.Macid))
                {
                    continue;
                }
                macids.Add(d.Macid);
            }
            GpsUserBll userBll = new GpsUserBll();
            Dictionary<string, GpsUser> dict = userBll.LoadDictByMacids(macids.ToArray());

            foreach (var dr in warnList) 
            {
                GpsUser gpsuser = null;
                // Alarms whose device has no user entry, or a null one, are left out, so a page
                // can hold fewer than pageSize rows.
                if (!dict.TryGetValue(dr.Macid, out gpsuser))
                {
                    continue;
                }
                if (gpsuser == null)
                {
                    continue;
                }
                //加偏
                var point = Revision.LatLongToMars(dr.Lon, dr.Lat, mapType, language);
                var item = new AlarmInfoDto();
                item.Fullname = gpsuser.fullName;
                item.Macid = dr.Macid;
                item.Lon = point.Longitude;
                item.Lat = point.Latitude;
                item.Classify = dr.Classify;
                item.ClassifyDescribe = dr.Describe;
                item.Speed = dr.Speed;
                item.Dir = dr.Dir;
                item.Id = dr.Id;
                // Stored times are UTC, so adding the timezone hours gives local time, the reverse
                // of the cursor conversion above.
                item.Ptime = dr.PTime.GetDateTime().AddHours(timezone);
                item.Addtime = dr.AddTime.GetDateTime().AddHours(timezone);
                // Every returned row is marked as visited.
                item.Visited = true; //发送来的数据已处理
                item.Notea = dr.GetNotea();
                warnListInfo.Add(item);
            }
            return warnListInfo;
        }

        public List<TrackerAlarmDto> GetTrackerBySortIdList(Guid sortId, long minTime, int pageSize)
        {

            GpsWarningBll warnbll = new GpsWarningBll();
            // Here minTime is already in PTime's numeric form, so no timezone conversion is done
            // and the same strict less-than paging applies.
            var warnList = warnbll.GetList(sortId).Where(c => c.PTime < minTime).OrderByDescending(c => c.PTime).Take(pageSize).ToList();
            var warnListInfo = new List<TrackerAlarmDto>();
            HashSet<string> macids = new HashSet<string>();
            if (warnList.Count == 0)
                return warnListInfo;
            //获取当前用户旗下所有的Gps
            foreach (var d in warnList)
            {
                if (macids.Contains(d.Macid))
                {
                    continue;
                }
                macids.Add(d.Macid);
            }
            GpsUserBll userBll = new GpsUserBll();
            Dictionary<string, GpsUser> dict = userBll.LoadDictByMacids(macids.ToArray());

            foreach (var dr in warnList)
            {
                GpsUser gpsuser = null;
                if (!dict.TryGetValue(dr.Macid, out gpsuser))
                {
                    continue;
                }
                if (gpsuser == null)
                {
                    continue;
                }
                var item = new TrackerAlarmDto();
                // The classify is narrowed to a byte for this DTO.
                item.classfiy = (byte)dr.Classify;
                item.fullName = gpsuser.fullName;
                item.id = dr.Id.ToString("N");
                item.lat = dr.Lat;
                item.lon = dr.Lon;
                // The PTime value is passed on unconverted, unlike the local DateTime used in the
                // method above.
                item.ptime = dr.PTime;
                item.speed = dr.Speed;
                item.Notea = dr.GetNotea();
                warnListInfo.Add(item);
            }
            return warnListInfo;
        }
    }
}
