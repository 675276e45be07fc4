using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// 设备位置与实时监控：从最后状态里取最新的定位（GPS、基站或WIFI），按客户、设备Id或设备号列出设备的实时信息
    /// </summary>
    public class TrackManage
    {
        /// <summary>
        /// 客户custid名下（Selected为"all"时含所有下级客户）设备的实时信息
        /// </summary>
        public object GetUserAndGPSInfoUtc(string mapType, string language, Guid custid, string Selected, Guid currentId)
        {
            return Rows(UsersOf(custid, Selected), mapType, language);
        }

        /// <summary>
        /// 与GetUserAndGPSInfoUtc相同的设备，只带位置与在线状态
        /// </summary>
        public object GetUserAndGPSInfoUtcMin(string mapType, string language, Guid custid, string Selected, Guid currentId)
        {
            var statusBll = new GpsStatusBll();
            return UsersOf(custid, Selected).Select(user =>
            {
                var status = statusBll.LoadOrDefault(user.macid);
                var point = GetPoints(status, language, mapType);
                return new { id = user.Id, macid = user.macid, fullName = user.fullName, lat = point.Latitude, lng = point.Longitude, state = GetStatenumber(status, user) };
            }).ToList();
        }

        /// <summary>
        /// 逗号分隔的设备Id的实时信息
        /// </summary>
        public object GetUserAndGpsInfoByIDsUtc(string userIDs, string language, string mapType)
        {
            var ids = (userIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(row => { Guid id; return Guid.TryParse(row.Trim(), out id) ? id : Guid.Empty; })
                .Where(row => row != Guid.Empty).ToList();
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser();
            return Rows(ids.Select(id => repository.Load(id)).Where(row => row != null).ToList(), mapType, language);
        }

        /// <summary>
        /// 一个设备的实时信息；设备不存在时为null
        /// </summary>
        public object GetOnlineGpsInfoByIDUtc(Guid objectId, string option, string mapType)
        {
            var user = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser().Load(objectId);
            return user == null ? null : Rows(new List<GpsUser> { user }, mapType, "").FirstOrDefault();
        }

        /// <summary>
        /// 设备号的实时信息
        /// </summary>
        public object GetUserAndGPSInfoUtcByMacids(string mapType, string[] macids, string language)
        {
            return Rows(new GpsUserBll().LoadDictByMacids(macids).Values.ToList(), mapType, language);
        }

        /// <summary>
        /// 模糊查找：客户custId及其下级客户名下，设备号、名称或车牌包含param的设备的实时信息
        /// </summary>
        public object GetUserAndGPSInfoUtcByMacids(string mapType, string param, Guid custId, string language)
        {
            var users = UsersOf(custId, "all");
            if (!string.IsNullOrEmpty(param))
                users = users.Where(row => Contains(row.macid, param) || Contains(row.fullName, param) || Contains(row.platenumber, param)).ToList();
            return Rows(users, mapType, language);
        }

        /// <summary>
        /// 状态码："0"离线（超过OFF_LINE_TIME分钟没有心跳），"1"静止，"2"行驶，"3"服务已到期
        /// </summary>
        public string GetStatenumber(GpsStatus status, GpsUser user)
        {
            if (user != null && user.out_time < DateTime.UtcNow)
                return "3";
            int offlineMinutes = int.Parse(XMLAPI.confings("OFF_LINE_TIME"));
            var last = status.HeartTime ?? status.UpdTime;
            if (!last.HasValue || (DateTime.UtcNow - last.Value).TotalMinutes > offlineMinutes)
                return "0";
            return status.Speed.GetValueOrDefault() < 10 ? "1" : "2";
        }

        /// <summary>
        /// 状态位，依次为ACC、车门、油电、设防：开为'1'，关或未知为'0'
        /// </summary>
        public string GetStatebit(GpsStatus status)
        {
            return Bit(status.AccState) + Bit(status.DoorState) + Bit(status.OilState) + Bit(status.ProtectState);
        }

        private static string Bit(bool? value)
        {
            return value.GetValueOrDefault() ? "1" : "0";
        }

        private static bool Contains(string value, string part)
        {
            return value != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// 客户的设备；Selected为"all"时加上所有下级客户的设备
        /// </summary>
        private static List<GpsUser> UsersOf(Guid custid, string selected)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var sortIds = new List<Guid> { custid };
            if (selected == "all")
                sortIds.AddRange(factory.CreateGpsUserSort().Query().Where(row => row.ParentPath.Contains(custid)).Select(row => row.Id).ToList());
            return factory.CreateGpsUser().Query().Where(row => sortIds.Contains(row.SortID)).ToList();
        }

        private List<object> Rows(List<GpsUser> users, string mapType, string language)
        {
            var statuses = new GpsStatusBll().LoadOrDefault(users.Select(row => row.macid).ToArray()).ToDictionary(row => row.Macid);
            var rows = new List<object>();
            foreach (var user in users)
            {
                GpsStatus status;
                if (!statuses.TryGetValue(user.macid, out status))
                    status = new GpsStatus { Macid = user.macid };
                var point = GetPoints(status, language, mapType);
                rows.Add(new
                {
                    id = user.Id,
                    sortId = user.SortID,
                    macid = user.macid,
                    fullName = user.fullName,
                    platenumber = user.platenumber,
                    sim = user.sim,
                    objico = user.objico,
                    lat = point.Latitude,
                    lng = point.Longitude,
                    speed = status.Speed.GetValueOrDefault(),
                    dir = status.Dir.GetValueOrDefault(),
                    pointTime = GetPointTime(status).GetTime(),
                    heartTime = status.HeartTime.GetTime(),
                    signalType = status.SignalType.HasValue ? (int)status.SignalType.Value : 0,
                    state = GetStatenumber(status, user),
                    statebit = GetStatebit(status),
                    outTime = user.out_time.GetTime()
                });
            }
            return rows;
        }

        /// <summary>
        /// 最新一次定位的坐标，转换为mapType的坐标；没有任何定位时为(0,0)
        /// </summary>
        public PointD GetPoints(GpsStatus status, string language, string mapType)
        {
            double lat, lon;
            DateTime time;
            if (!Latest(status, out lat, out lon, out time))
                return new PointD(0, 0);
            return Revision.LatLongToMars(lon, lat, mapType, language);
        }

        /// <summary>
        /// 最新一次定位的时间（UTC）；没有任何定位时为DateTime.MinValue
        /// </summary>
        public DateTime GetPointTime(GpsStatus status)
        {
            double lat, lon;
            DateTime time;
            Latest(status, out lat, out lon, out time);
            return time;
        }

        /// <summary>
        /// GPS、基站、WIFI三种定位里有坐标且时间最新的一个
        /// </summary>
        private static bool Latest(GpsStatus status, out double lat, out double lon, out DateTime time)
        {
            lat = lon = 0;
            time = DateTime.MinValue;
            bool found = false;
            Pick(status.Lat, status.Lon, status.GpsTime, ref lat, ref lon, ref time, ref found);
            Pick(status.Llat, status.Llon, status.LBSTime, ref lat, ref lon, ref time, ref found);
            Pick(status.Wlat, status.Wlon, status.WifiTime, ref lat, ref lon, ref time, ref found);
            return found;
        }

        private static void Pick(double? lat, double? lon, DateTime? time, ref double bestLat, ref double bestLon, ref DateTime bestTime, ref bool found)
        {
            if (!lat.HasValue || !lon.HasValue || (lat.Value == 0 && lon.Value == 0))
                return;
            var t = time ?? DateTime.MinValue;
            if (found && t <= bestTime)
                return;
            bestLat = lat.Value;
            bestLon = lon.Value;
            bestTime = t;
            found = true;
        }
    }
}
