/*
 * Lists the vehicles under one SortID whose last heartbeat falls inside a window of minutes before
 * now, with the newest heartbeat first. The users are loaded first and keyed by macid. That key
 * set drives the status lookup, and the map also joins each kept status back to its user. Each
 * match becomes a DTO with rounded coordinates, the seconds since the heartbeat, and times shifted
 * by timeZone hours.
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
    public class OffLineVehicleBll
    {
        public List<OffLineVehicleDto> List(int startTime,int endTime,Guid currentId,double timeZone, string language,string mapType)
        {
            var data = new List<OffLineVehicleDto>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            GpsStatusBll gpsStatusbll = new GpsStatusBll();
            var gpsUsers = repositoryFactory.CreateGpsUser().Query().Where(c => c.SortID == currentId).ToList();
            // With no users the method returns the empty list at once and does not load any
            // status.
            if (gpsUsers.Count == 0)
                return data;
            Dictionary<string, GpsUser> gpsUserDic = new Dictionary<string, GpsUser>();
            foreach (var item in gpsUsers)
            {
                // If two users share a macid, the later one overwrites the earlier.
                gpsUserDic[item.macid] = item;
            }

            var gpsStatusInfo = gpsStatusbll.LoadOrDefault(gpsUserDic.Keys.ToArray()).Where(c =>{
                // Keeps a heartbeat older than startTime minutes and, when endTime > 0, no older
                // than endTime minutes; for example, 30 and 120 keep heartbeats from 30 to 120
                // minutes ago, while endTime 0 drops the lower bound.
                return c.HeartTime != null && c.HeartTime < DateTime.UtcNow.AddMinutes(-startTime) && (endTime <= 0 || c.HeartTime >= DateTime.UtcNow.AddMinutes(-endTime));
            }).OrderByDescending(row => row.HeartTime).ToList();
            int index = 0;
            foreach (var hos in gpsStatusInfo)
            {
                GpsUser gpsUser;
                //如果查不到
                if (!gpsUserDic.TryGetValue(hos.Macid, out gpsUser))
                    continue;
                
                index++;
                OffLineVehicleDto item = new OffLineVehicleDto();
                // Id counts only the rows that are kept, starting at 1, so skipped statuses leave
                // no gaps.
                item.Id =index;
                var point = new TrackManage().GetPoints(hos, language, mapType);
                item.Lat = Math.Round(point.Latitude,6);
                item.Lon = Math.Round(point.Longitude,6);
                item.Macid = gpsUser.macid;

                // For example, a heartbeat 90 minutes ago gives 5400.
                item.IntervalTime = GetOffLineTime(hos.HeartTime.Value);
                item.UpdTime = gpsUser.factory_date.AddHours(timeZone);
                item.FullName = gpsUser.fullName;
                item.GpsTime = new TrackManage().GetPointTime(hos).AddHours(timeZone);
                item.AddTime = gpsUser.AddTime.AddHours(timeZone);
                data.Add(item);
            }
            return data;

        }

        /// <summary>
        /// 返回离线时长（秒）
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private int GetOffLineTime(DateTime time)
        {
            // The cast truncates the fractional seconds.
            return (int)(DateTime.UtcNow.Subtract(time).TotalSeconds);
        }
    }
}
