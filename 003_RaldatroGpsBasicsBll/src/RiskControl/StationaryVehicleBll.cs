/*
 * Lists the vehicles under one SortID that have been stationary for a window of minutes, taken
 * from UpdTime, and whose heartbeat is still recent. Users are loaded and keyed by macid, their
 * statuses are filtered and ordered by UpdTime descending, and each match becomes a DTO with
 * rounded coordinates, the seconds since UpdTime and timezone-shifted times. GetLonAndLatByType
 * separately picks the Wifi, LBS or plain coordinates of a status according to its signal type.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.RiskControl
{
   public  class StationaryVehicleBll
    {
       public List<StationaryVehicleDto> List(int startTime, int endTime, Guid currentId, double timeZone, string language, string mapType)
        {
            var data = new List<StationaryVehicleDto>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            GpsStatusBll gpsStatusbll = new GpsStatusBll();
            var gpsUsers = repositoryFactory.CreateGpsUser().Query().Where(c => c.SortID == currentId).ToList();
            if (gpsUsers.Count == 0)
                return data;
            Dictionary<string, GpsUser> gpsUserDic = new Dictionary<string, GpsUser>();
            foreach (var item in gpsUsers)
            {
                // A duplicate macid keeps the last user seen.
                gpsUserDic[item.macid] = item;
            }

            var gpsStatusInfo = gpsStatusbll.LoadOrDefault(gpsUserDic.Keys.ToArray()).Where(c =>
            {
                // For example, startTime 60 with endTime 0 keeps statuses whose UpdTime is more
                // than 60 minutes old with no older limit, but only if the heartbeat arrived
                // within the last 25 minutes.
                return c.UpdTime!=null&&c.HeartTime != null &&c.UpdTime.Value < DateTime.UtcNow.AddMinutes(-startTime)&&(endTime <= 0 || c.UpdTime.Value >= DateTime.UtcNow.AddMinutes(-endTime))&&c.HeartTime.Value>DateTime.UtcNow.AddMinutes(-25);
            }).OrderByDescending(row => row.UpdTime.Value).ToList();
            int index = 0;
            foreach (var hos in gpsStatusInfo)
            {
                GpsUser gpsUser;
                //如果查不到
                if (!gpsUserDic.TryGetValue(hos.Macid, out gpsUser))
                    continue;

                index++;
                StationaryVehicleDto item = new StationaryVehicleDto();
                // Sequential from 1 over the rows that are kept.
                item.Id = index;
                var point = new TrackManage().GetPoints(hos, language, mapType);
                item.Lat = Math.Round(point.Latitude, 6);
                item.Lon = Math.Round(point.Longitude, 6);

                item.Macid = gpsUser.macid;

                // Seconds since UpdTime; for example, 2 hours gives 7200.
                item.IntervalTime = GetStationaryTime(hos.UpdTime == null ? hos.HeartTime.Value : hos.UpdTime.Value);
                // The DTO's UpdTime carries the heartbeat time shifted by timeZone hours.
                item.UpdTime = hos.HeartTime.Value.AddHours(timeZone);
                item.FullName = gpsUser.fullName;
                item.GpsTime = new TrackManage().GetPointTime(hos).AddHours(timeZone);
                // Unlike the other times, no timeZone offset is added here.
                item.AddTime = gpsUser.factory_date;


                data.Add(item);
            }
            return data;

        }

        /// <summary>
        /// 返回其中一种坐标
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Raldatro.LocationService.Dtos.RiskControl.Point GetLonAndLatByType(GpsStatus item,string language,string mapType)
        {
            // A null SignalType becomes 0 before the switch.
            var SignalType = item.SignalType == null ? 0 : item.SignalType.Value;
            switch (SignalType)
            {
                case SignalTypeEnum.Wifi:
                    // A missing Wifi longitude or latitude becomes 0 before conversion; longitude
                    // is passed first.
                    var point = Revision.LatLongToMars(item.Wlon??0, item.Wlat??0, mapType, language);
                    return new Point { Lat = point.Latitude, Lon = point.Longitude };

                case SignalTypeEnum.LBS:
                    var point2 = Revision.LatLongToMars(item.Llon ?? 0, item.Llat ?? 0, mapType, language);
                    return new Point { Lat = point2.Latitude, Lon = point2.Longitude };
                default:
                    // Any other signal type returns the stored Lat/Lon unconverted, with nulls as
                    // 0.
                    return new Point { Lat = item.Lat ?? 0, Lon = item.Lon ?? 0 };
            }
        }

        /// <summary>
        /// 返回静止时长（秒）
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private int GetStationaryTime(DateTime time)
        {
            // Whole seconds from time to now, with the fraction truncated by the cast.
            return (int)(DateTime.UtcNow.Subtract(time).TotalSeconds);
        }
    }
}
