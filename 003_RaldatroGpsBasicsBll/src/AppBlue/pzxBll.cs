using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：设备当前位置
    /// </summary>
    public class pzxBll
    {
        /// <summary>
        /// 设备最后位置与状态（坐标转换为mapType的坐标，时间按东八区显示）。
        /// offline：超过OFF_LINE_TIME分钟没有更新为"0"，否则速度低于10为"1"（静止）、其余为"2"（行驶）
        /// </summary>
        public string UpdateLocation(string macid, string lang, string maptype)
        {
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage5"), 1, "");
            var status = new GpsStatusBll().LoadOrDefault(macid);
            var dto = new pzxDto
            {
                macid = macid,
                platenumber = string.IsNullOrEmpty(user.platenumber) ? user.fullName : user.platenumber,
                objico = user.objico,
                blockdate = user.blockdate.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                speed = status.Speed.HasValue ? status.Speed.Value.ToString() : "0",
                dir = status.Dir.HasValue ? status.Dir.Value.ToString() : "0",
                height = status.Height.HasValue ? status.Height.Value.ToString() : "0",
                accState = status.AccState.HasValue ? (status.AccState.Value ? "1" : "0") : "",
                gpstime = status.GpsTime.HasValue ? status.GpsTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss") : "",
                updtime = status.UpdTime.HasValue ? status.UpdTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss") : "",
                betteryV = status.BetteryV.HasValue ? status.BetteryV.Value.ToString() : "",
                lockcnt = status.Lockcnt.HasValue ? status.Lockcnt.Value.ToString() : "",
                doorState = status.DoorState.HasValue ? (status.DoorState.Value ? "1" : "0") : "",
                addr = "",
                offline = Offline(status)
            };
            if (status.Lat.HasValue && status.Lon.HasValue)
            {
                var point = Revision.LatLongToMars(status.Lon.Value, status.Lat.Value, maptype, lang);
                dto.lat = point.Latitude.ToString();
                dto.lng = point.Longitude.ToString();
            }
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, dto.ToJson());
        }

        /// <summary>
        /// "0"离线，"1"静止，"2"行驶
        /// </summary>
        internal static string Offline(GpsModel.States.GpsStatus status)
        {
            int offlineMinutes = int.Parse(XMLAPI.confings("OFF_LINE_TIME"));
            if (!status.UpdTime.HasValue || (DateTime.UtcNow - status.UpdTime.Value).TotalMinutes > offlineMinutes)
                return "0";
            return status.Speed.GetValueOrDefault() < 10 ? "1" : "2";
        }
    }
}
