/*
 * Turns a device's defence on or off. Each SetDefence overload follows the same steps. It loads or
 * creates the server config for a macid and creates config.Protec if it is missing. It writes the
 * switch, a radius and a point passed through Revision.MarsToLatLong, then commits. Only when that
 * commit reports more than zero rows does it call SynchroState. SynchroState copies the switch
 * into the status record's TempData["Defend"] and commits a second time. The overloads differ only
 * in where the point comes from and in whether a command goes to the device.
 */
using Raldatro.EquipmentCommand;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.Enclosure
{
    public class SetDefenceBll
    {
        /// <summary>
        /// 网页设置布防
        /// </summary>
        /// <returns></returns>
        public bool SetDefence(Guid gpsUserId, int protectionSwitch, string mapType, string language)
        {
            var gpsUserServerConfigBll = new GpsUserServerConfigBll();
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUser = repFy.CreateGpsUser();//用户
            var repGpsUserServerConfig = repFy.CreateGpsUserServerConfig();//平台用户配置
            var repGpsStatus = repFy.CreateGpsStatus();//作业
            // The user must exist, because user.macid is read with no null check; every later step
            // is keyed by that macid.
            var user = repGpsUser.Load(gpsUserId);
            // An existing status with no Lon or Lat is treated like a missing one.
            var status = repGpsStatus.Load(user.macid);//作业数据
            // The function returns false here, before anything is written, so a device with no
            // usable position leaves the stored fence unchanged.
            if (status == null || !status.Lon.HasValue || !status.Lat.HasValue)
                return false;
            var config = gpsUserServerConfigBll.LoadOrAdd(user.macid);

            // The fence centre is the device's current position from its status record, converted
            // with mapType and language.
            PointD myPoint = Revision.MarsToLatLong(status.Lon.Value, status.Lat.Value, mapType, language);


            if (config.Protec == null)
            {
                config.Protec = new Protection();
            }
            // Only 1 turns defence on; 0, 2 or any other value stores false. The radius is fixed
            // at 200 no matter what was stored before.
            config.Protec.ProtectionSwitch = protectionSwitch == 1 ? true : false;
            config.Protec.Radius = 200;
            config.Protec.Lat = myPoint.Latitude;
            config.Protec.Lon = myPoint.Longitude;
            repGpsUserServerConfig.Update(config);

            // The device command is sent only after a commit that reports changes. If Commit
            // returns 0, the method returns false and no Fortify or UnInstallDefense command goes
            // out.
            if (repFy.GetUnitOfWork().Commit() > 0)
            {
                SynchroState(user.macid, protectionSwitch);
                // This is the only overload that sends a command. It follows the same rule: 1
                // sends Fortify, and anything else sends UnInstallDefense.
                CommandTypeEnum cmdType = protectionSwitch == 1 ? CommandTypeEnum.Fortify : CommandTypeEnum.UnInstallDefense;
                new CommandSend().SendData(user.macid, DateTime.UtcNow, cmdType, "");
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Keeps the status record in step with the switch. The status is created through
        /// GpsStatusBll.LoadOrAdd if it is missing, and it is committed on its own. The result of
        /// that commit is ignored, so the calling SetDefence still returns true.
        /// </summary>
        public void SynchroState(string macid, int defend)
        {
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repStatus = repFy.CreateGpsStatus();
            var newStatus = new Raldatro.GpsBasicsBll.Status.GpsStatusBll().LoadOrAdd(macid);
            // Any defend other than 1 is written as "defend_0", which matches how SetDefence maps
            // protectionSwitch to false.
            var value = defend == 1 ? "defend_1" : "defend_0";
            newStatus.TempData["Defend"] = value;
            repStatus.Update(newStatus);
            repFy.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// 平台设置布防
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="protectionSwitch"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public bool SetDefence(string macid, int protectionSwitch, string mapType, string language)
        {
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUserServerConfig = repFy.CreateGpsUserServerConfig();//平台用户配置
            var gpsStatus = repFy.CreateGpsStatus();//作业
            var status = gpsStatus.Load(macid);//作业数据
            // Unlike the Guid overload, this one needs no user record and does not reject a device
            // without a position.
            var config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            var lon = 0.0;
            var lat = 0.0;
            // With no status the fence centre stays at (0, 0). A status with only one coordinate
            // keeps that one, and the other becomes 0.
            if (status != null)
            {
                lon = status.Lon.HasValue ? status.Lon.Value : 0;
                lat = status.Lat.HasValue ? status.Lat.Value : 0;
            }

            PointD myPoint = Revision.MarsToLatLong(lon, lat, mapType, language);


            if (config.Protec == null)
            {
                config.Protec = new Protection();
            }
            config.Protec.ProtectionSwitch = protectionSwitch == 1 ? true : false;
            config.Protec.Radius = 200;
            config.Protec.Lat = myPoint.Latitude;
            config.Protec.Lon = myPoint.Longitude;
            repGpsUserServerConfig.Update(config);
            // No device command is sent here; only the config and the status TempData change.
            if (repFy.GetUnitOfWork().Commit() > 0)
            {
                SynchroState(macid, protectionSwitch);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 平台设置布防
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="protectionSwitch"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public bool SetDefence(string macid, int protectionSwitch, string mapType, string language, double lat, double lon, int rad)
        {
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUserServerConfig = repFy.CreateGpsUserServerConfig();//平台用户配置
            var config = new GpsUserServerConfigBll().LoadOrAdd(macid);

            // The caller supplies the centre, but it is passed to MarsToLatLong longitude first,
            // in the reverse of this method's lat, lon parameter order.
            var myPoint = Revision.MarsToLatLong(lon, lat, mapType, language);

            if (config.Protec == null)
            {
                config.Protec = new Protection();
            }
            config.Protec.ProtectionSwitch = protectionSwitch == 1 ? true : false;
            // rad is stored as given, with no range check, instead of the fixed 200 used by the
            // other overloads.
            config.Protec.Radius = rad;
            config.Protec.Lat = myPoint.Latitude;
            config.Protec.Lon = myPoint.Longitude;
            repGpsUserServerConfig.Update(config);
            if (repFy.GetUnitOfWork().Commit() > 0)
            {
                SynchroState(macid, protectionSwitch);
                return true;
            }
            else
                return false;
        }
    }
}
