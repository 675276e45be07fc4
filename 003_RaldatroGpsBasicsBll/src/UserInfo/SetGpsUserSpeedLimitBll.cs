/*
 * Sets the speed limit in a device's server config, loaded through LoadOrAdd, and returns whether
 * the commit changed any row.
 */
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设置gps用户限速上限
    /// </summary>
    public class SetGpsUserSpeedLimitBll
    {
        /// <summary>
        /// 设置gps限速
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public bool SetGpsUserSpeedLimit(string macid, double speedLimit)
        {
            // Only an exact empty string is rejected here; a null macid goes on to the lookup.
            if (macid == string.Empty)
            {
                return false;
            }
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var serverConfigRepository = factory.CreateGpsUserServerConfig();
            GpsUserServerConfig gpsUserServerConfig = new GpsUserServerConfigBll().LoadOrAdd(macid);
            // The value is stored as given, with no range check.
            gpsUserServerConfig.SpeedLimit = speedLimit;
            serverConfigRepository.Update(gpsUserServerConfig);
            return factory.GetUnitOfWork().Commit() > 0;
        }
    }
}
