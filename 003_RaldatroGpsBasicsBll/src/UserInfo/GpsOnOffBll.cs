/*
 * Writes a device's gpsOnOff setting and reports its on/off and vibration-alarm state as strings,
 * reading equipment through GpsEquipmentBll and alarm settings from the user server config.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;


namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GpsOnOffBll
    {
        /// <summary>
        /// Sets gpsOnOff to state, then updates and commits the equipment through one repository
        /// factory; the result is true only when Commit returns more than zero.
        /// </summary>
        public bool GetGpsInfo(int state, string macid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var EquipmentRep = repositoryFactory.CreateGpsEquipment();
            GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();
            GpsEquipment gpsModel = gpsEquipmentBll.LoadOrDefault(macid);
            gpsModel.gpsOnOff = state;
            EquipmentRep.Update(gpsModel);
            int Updateret = repositoryFactory.GetUnitOfWork().Commit() > 0 ? 1 : 0;
            return Updateret == 1;
        }


        public object GetStatusInfo(string macid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var EquipmentRep = repositoryFactory.CreateGpsEquipment();
            GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();
            GpsEquipment gpsModel = gpsEquipmentBll.LoadOrDefault(macid);
            var userServerConfigBll = new GpsUserServerConfigBll();
            GpsUserServerConfig gpsUserServerConfig = userServerConfigBll.LoadOrAdd(macid);
            // alarmState is "1" only when Protec exists and ProtectionSwitch is true; a missing
            // Protec or a null switch gives "0".
            string alarmState = "0";
            if (gpsUserServerConfig.Protec != null)
            {
                alarmState = gpsUserServerConfig.Protec.ProtectionSwitch.GetValueOrDefault() ? "1" : "0";
            }

            // Every value is a string, and gpsPowerState is always empty; gpsOnOff comes from a
            // placeholder when no equipment record is stored.
            return new
            {
                vibrationAlarm = alarmState,
                gpsOnOff = gpsModel.gpsOnOff.ToString(),
                gpsPowerState = "",
            };
        }
    }

}
