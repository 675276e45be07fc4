/*
 * Builds the app's list of vehicles in one sort that are online but standing still. Users with the
 * given SortID supply the device ids and contact fields. Their GPS statuses are then filtered and
 * sorted, and each status that is kept becomes a stop record joined back to its user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.XMLSystem;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Dtos.GpsUserDto;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetGpsUserStopListBll
    {
        /// <summary>
        /// 获取已接单车辆的静止状态，执行单所有人在app端查看
        /// </summary>
        /// <param name="sortId"></param>
        /// <param name="staticTime"></param>
        /// <returns></returns>
        public List<GpsUserStopDto> GetList(Guid sortId, int staticTime, string mapType, string language)
        {
            // OFF_LINE_TIME is in minutes, and a device counts as online only if its heartbeat
            // falls inside this window.
            int OFF_LINE_TIME = Int32.Parse(XMLAPI.confings("OFF_LINE_TIME"));
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoGpsUser = factory.CreateGpsUser();
            var repoGpsStatus = factory.CreateGpsStatus();
            var match = repoGpsUser.Query().Where(row => row.SortID == sortId);
            var gpsUserInfo = match.Select(user => new { user.macid, user.linkname, user.linktel, user.fullName }).ToList();
            List<string> macids = gpsUserInfo.Select(c => c.macid).ToList();
            // A status is kept when its heartbeat is recent and it either has not updated for
            // staticTime minutes or reports a speed under 5; a null UpdTime or Speed makes that
            // comparison false. For example, with OFF_LINE_TIME 10 and staticTime 30, a heartbeat
            // 3 minutes ago with an update 40 minutes ago is kept, while a heartbeat 15 minutes
            // ago is dropped. The newest heartbeats come first.
            var repo = new GpsStatusBll().LoadOrDefault(macids.ToArray()).Where(c => (c.HeartTime != null && c.HeartTime.Value > DateTime.UtcNow.AddMinutes(-OFF_LINE_TIME) &&
                 (c.UpdTime < DateTime.UtcNow.AddMinutes(-staticTime) || (c.Speed < 5)))).ToList().OrderByDescending(o => o.HeartTime);
            var statusInfos = new List<GpsUserStopDto>();
            foreach (var item in repo)
            {
                // Seconds since the last update, e.g. an update 10 minutes ago gives 600;
                // 0 if UpdTime is null.
                double latstoptime = item.UpdTime.HasValue ? (DateTime.UtcNow.Subtract(item.UpdTime.Value)).TotalSeconds : 0;
                var stopdata=new GpsUserStopDto();
                // Matches the status back to its user row by macid so the owner's name and contact
                // can be copied.
                var car=gpsUserInfo.FirstOrDefault(c=>c.macid==item.Macid);
                // Coordinates come from TrackManage for the requested map type and language, and
                // are then rounded to 6 decimals.
                var point = new TrackManage().GetPoints(item, language, mapType);
                stopdata.lat = Math.Round(point.Latitude, 6);
                stopdata.lng = Math.Round(point.Longitude, 6);
                stopdata.fullName = car.fullName;
                stopdata.linkName = car.linkname;
                stopdata.linkTel = car.linktel;
                stopdata.macid = item.Macid;
                stopdata.latstoptime = latstoptime;
                // 0 when the status has no update time.
                stopdata.latgpstime = item.UpdTime.HasValue ? item.UpdTime.Value.GetTime() : 0;
                statusInfos.Add(stopdata);
            }
            return statusInfos;
        }
    }
}
