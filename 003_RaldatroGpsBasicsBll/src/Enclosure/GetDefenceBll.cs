/*
 * Reads a device's defence settings for display. GetDefence and GetFence find the user, by id or
 * by macid, load its server config through GpsUserServerConfigBll.LoadOrAdd, and read
 * config.Protec. GetProtectState reads the ProtectState flag from the device's status record
 * instead. The switch comes back as 1 or 0: a missing user, config or Protection, or a null flag,
 * gives 0.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Enclosure
{
    public class GetDefenceBll
    {
        /// <summary>
        /// 获取布防状态
        /// </summary>
        /// <returns></returns>  
        public int GetDefence(Guid gpsUserId)
        {
            int flag = 1;
            var gpsUserServerConfigBll = new GpsUserServerConfigBll();
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUser = repFy.CreateGpsUser();//用户
            var repGpsUserServerConfig = repFy.CreateGpsUserServerConfig();//平台用户配置

            var user = repGpsUser.Load(gpsUserId);

            // LoadOrAdd may insert a config row as a side effect of this read. A gpsUserId with no
            // user returns 0.
            var config = user == null ? null : gpsUserServerConfigBll.LoadOrAdd(user.macid);

            if (config == null || config.Protec == null)
            {
                flag = 0;
                return flag;
            }
            // A Protection whose ProtectionSwitch is null falls to false through
            // GetValueOrDefault, so it reports 0 just like a missing Protection.
            return config.Protec.ProtectionSwitch.GetValueOrDefault() ? 1 : 0;
        }
        /// <summary>
        /// 获取矢量化坐标
        /// </summary>
        /// <returns></returns>
        public object GetFence(string macid, string mapType, double timezone, string language)
        {
            var gpsUserServerConfigBll = new GpsUserServerConfigBll();
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUser = repFy.CreateGpsUser();//用户
            var repGpsUserServerConfig = repFy.CreateGpsUserServerConfig();//平台用户配置

            // An unknown macid leaves user null, and the default fence is returned.
            var user = repGpsUser.Query().Where(o => o.macid == macid).FirstOrDefault();//根据设备查找用户
            var config = user == null ? null : gpsUserServerConfigBll.LoadOrAdd(user.macid);

            if (config == null || config.Protec == null)
            {
                // This fallback returns the string "0" for every field, while the normal path
                // returns numbers, so callers see different value types depending on which branch
                // ran.
                return new
                {
                    lat = "0",
                    lon = "0",
                    rad = "0",
                    on = "0",
                };
            }
            // A missing Lon or Lat becomes 0 on its own. For example, Lon 113.9 with Lat null goes
            // into LatLongToMars as (113.9, 0); the converter takes longitude first.
            double lon = config.Protec.Lon.HasValue ? config.Protec.Lon.Value : 0;
            double lat = config.Protec.Lat.HasValue ? config.Protec.Lat.Value : 0;
            Raldatro.Framework.ToolKit.GpsRepair.PointD myPoint = Revision.LatLongToMars(lon, lat, mapType, language);


            // Only lat and lon pass through the conversion; rad is the stored Radius as it stands.
            return new
            {
                lat = myPoint.Latitude,
                lon = myPoint.Longitude,
                rad = config.Protec.Radius,
                on = config.Protec.ProtectionSwitch.GetValueOrDefault() ? 1 : 0,
            };

        }

        public int GetProtectState(string macid)
        {
            var gpsStatusBll = new Status.GpsStatusBll();
            var status = gpsStatusBll.LoadOrDefault(macid);
            // The flag comes from the status record, not from the Protection config that
            // GetDefence reads, so the two methods can disagree. A missing status or a null
            // ProtectState gives 0.
            return status != null && status.ProtectState.GetValueOrDefault() ? 1 : 0;
        }
    }
}
