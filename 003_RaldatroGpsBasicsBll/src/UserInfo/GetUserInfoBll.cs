/*
 * Builds a login DTO from a user record, and reports a device as online (1) or offline (0) by
 * comparing its last heartbeat with a configured number of minutes.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetUserInfoBll
    {
        public GetCurrentLoginObjDto GetUserById(Guid id)
        {
            GpsUserBll bll1 = new GpsUserBll();
            GpsUser gpsUser = bll1.LoadById(id);
            // username also takes fullName, and platenumber falls back to fullName when the plate
            // is null, empty or whitespace.
            GetCurrentLoginObjDto dto = new GetCurrentLoginObjDto
            {
                username = gpsUser.fullName,
                fullName = gpsUser.fullName,
                sim = gpsUser.sim,
                SortID = gpsUser.SortID,
                macid = gpsUser.macid,
                tel = gpsUser.linktel,
                platenumber = (String.IsNullOrWhiteSpace(gpsUser.platenumber) ? gpsUser.fullName : gpsUser.platenumber),
                id = gpsUser.Id
            };

            return dto;
        }

        public int GetDeviceOnlineByMacid(string macid)
        {
            GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(macid);
            // int.Parse throws if the OFF_LINE_TIME setting is not an integer string.
            var offlineMinutes = int.Parse(XMLAPI.confings("OFF_LINE_TIME"));
            // A missing heartbeat counts as one day old, so the device reads offline whenever the
            // threshold is under 1440 minutes.
            DateTime heartTime = gpsStatus.HeartTime != null
                ? gpsStatus.HeartTime.Value
                : DateTime.UtcNow.AddDays(-1);
            TimeSpan t = DateTime.UtcNow - heartTime;
            Logger.InfoFormat(@"heartTime:{0},span:{1}",heartTime,t);
            // With a threshold of 10, a heartbeat 12 minutes ago returns 0, while exactly 10
            // minutes still returns 1.
            if (t.TotalMinutes > offlineMinutes)
            {
                return 0;
            }else
            {
                return 1;
            }
        }
    }
}
