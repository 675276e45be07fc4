/*
 * Updates the IP stored in an account's GpsUserSortConfig and passes the same IP to the LED user
 * config. SetAccountIp returns false when no config exists for the id; otherwise it returns
 * whether the commit affected rows.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SetAccountIpBll
    {
        public bool SetAccountIp(Guid id, string ip)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortConfigRep = client.CreateGpsUserSortConfig();

            GpsUserSortConfig gpsUserSortConfig = gpsUserSortConfigRep.Load(id);

            if (gpsUserSortConfig == null)
            {
                return false;
            }

            gpsUserSortConfig.Ip = ip;


            // The LED config is set before this update and commit, so it is applied whatever
            // Commit returns.
            SetLEDAccountIp(ip, id);

            gpsUserSortConfigRep.Update(gpsUserSortConfig);

            return client.GetUnitOfWork().Commit() > 0;
        }

        private void SetLEDAccountIp(string ip, Guid id)
        {
            var LEDUserSortConfigBll = new Optimization.LEDUserSortConfigBll();
            LEDUserSortConfigBll.SetUserIp(ip, id);
        }

    }
}
