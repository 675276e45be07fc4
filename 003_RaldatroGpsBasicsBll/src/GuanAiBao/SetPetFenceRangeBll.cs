/*
 * Saves a device's protection fence from request fields and then syncs the on/off state.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class SetPetFenceRangeBll
    {
        /// <summary>
        /// 米
        /// </summary>
        /// <param name="macid"></param>
        public bool SetPetFenceRange(string macid, string mapType, string language, Dictionary<string, string> dic)
        {
            // The repository and the GpsUserServerConfigBll call write through the same factory's
            // unit of work, which is committed below.
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>() as IRepositoryFactory;
            IRepositoryLoad<GpsUserServerConfig, string> configurtaionRepository = factory.CreateGpsUserServerConfig();
            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();
            var configurtaion = gpsUserServerConfigBll.LoadOrAdd(macid);
            // Values in dic are in the caller's map coordinates and are converted back before
            // storing. A missing key or a non-numeric value throws.
            var result = Revision.MarsToLatLong(double.Parse(dic["defenceLon"]), double.Parse(dic["defenceLat"]), mapType, language);
            configurtaion.Protec.Lon = result.Longitude;
            configurtaion.Protec.Lat = result.Latitude;
            // "0" switches protection off, and any other value switches it on.
            configurtaion.Protec.ProtectionSwitch = dic["defenceStatus"] == "0" ? false : true;
            configurtaion.Protec.Radius = double.Parse(dic["defenceRad"]);
            configurtaionRepository.Update(configurtaion);
            // SynchroState runs only when the commit changed at least one row. Otherwise the
            // method returns false and nothing is synced.
            if (factory.GetUnitOfWork().Commit() > 0)
            {
                int state = dic["defenceStatus"] == "0" ? 0 : 1;
                new SetDefenceBll().SynchroState(macid,state);
                return true;
            }
            return false;
        }
    }
}
