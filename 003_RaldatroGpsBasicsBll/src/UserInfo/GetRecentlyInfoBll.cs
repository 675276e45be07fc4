/*
 * Builds current-status summaries for a set of vehicles. The set is either every vehicle of the
 * login's user sort or the vehicles with the given plate numbers. For each vehicle it reads the
 * newest unvisited alarm and the stored status, and converts the position with
 * Revision.LatLongToMars using the "BAIDU" and "cn" arguments. Times are shifted by +8 hours and
 * flags are packed into comma-separated strings. Vehicles without a GPS time are left out.
 */
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Status;
namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取最近访问车辆信息
    /// </summary>
    public class GetRecentlyInfoBll
    {
        /// <summary>
        /// 获取最近车辆
        /// </summary>
        /// <param name="vehicle"></param>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public List<RecentlyVehiclesInfoDto> GetRecentlyVehicle(string[] vehicle, Guid loginId)
        {
            var bllGpsUser = new GpsUserBll();
            var userInfoDic = new Dictionary<string, GpsModel.GpsUser>();
            // The vehicle array must hold at least one element. A first element of "-1" means all
            // vehicles of the login's sort, and any other value is treated as a list of plate
            // numbers.
            if (vehicle[0] == "-1")
            {
                userInfoDic = bllGpsUser.LoadByUserSort(loginId);
            }
            else
            {
                userInfoDic = bllGpsUser.LoadByPlatenumber(vehicle);
            }
            return GetVehiclesInfo(userInfoDic);
        }

        /// <summary>
        /// 组装数据返回
        /// </summary>
        /// <param name="userInfoDic"></param>
        /// <returns></returns>
        private List<RecentlyVehiclesInfoDto> GetVehiclesInfo(Dictionary<string, GpsUser> userInfoDic)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoGpsAlarm = factory.CreateGpsAlarm(DateTime.UtcNow);
            var list = new List<RecentlyVehiclesInfoDto>();
            var statusBll = new GpsStatusBll();
            foreach (var item in userInfoDic.Values)
            {
                // There is one query per vehicle, returning its latest alarm by Ptime whose
                // Visited is false, or null if there is none.
                var alarmData = repoGpsAlarm.Query().Where(c => c.Macid == item.macid && c.Visited == false).OrderByDescending(c => c.Ptime).FirstOrDefault();
                var status = statusBll.LoadOrDefault(item.macid);
                // Vehicles whose status has no GpsTime are skipped, so the result can be shorter
                // than the dictionary.
                if (!status.GpsTime.HasValue) continue;
                var data = new RecentlyVehiclesInfoDto();
                data.Vehicle = item.platenumber;
                // A missing longitude or latitude is passed to the conversion as 0.
                var point = Revision.LatLongToMars((status.Lon.HasValue ? status.Lon.Value : 0), (status.Lat.HasValue ? status.Lat.Value : 0), "BAIDU", "cn");
                data.VehicleID = item.macid;
                // The UTC time is shifted by +8 hours, so 02:30 UTC becomes "… 10:30:00".
                data.GpsTime = status.GpsTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
                data.Speed = status.Speed.HasValue ? status.Speed.Value.ToString() : "";
                // "F2" keeps two decimals, so 1234.5 becomes "1234.50". A missing mileage gives an
                // empty string.
                data.Odometer = status.Mil.HasValue ? status.Mil.Value.ToString("F2") : "";
                // "0.#######" keeps up to seven decimals and drops trailing zeros.
                data.Lat = point.Latitude.ToString("0.#######");
                data.Lon = point.Longitude.ToString("0.#######");
                data.PlaceName = "";
                // The five flags are, in order, ACC, valid fix, oil, electricity and door. Each is
                // 1 when true and 0 when false or null, for example "1,1,0,0,0".
                data.Status = string.Format("{0},{1},{2},{3},{4}",
                   status.AccState.HasValue ? (status.AccState.Value ? 1 : 0) : 0,
                   status.IsValid.HasValue ? (status.IsValid.Value ? 1 : 0) : 0,
                   status.OilState.HasValue ? (status.OilState.Value ? 1 : 0) : 0,
                   status.ElecState.HasValue ? (status.ElecState.Value ? 1 : 0) : 0,
                   status.DoorState.HasValue ? (status.DoorState.Value ? 1 : 0) : 0);
                string alarmStr = "";
                if (alarmData != null)
                {
                    // The alarm info is "local time,Classify" using the same +8 hour shift. It
                    // stays empty when there is no unvisited alarm.
                    alarmStr = string.Format("{0},{1}", alarmData.Ptime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), alarmData.Classify);
                }
                data.AlarmInfo = alarmStr;
                list.Add(data);
            }
            return list;
        }
    }
}
