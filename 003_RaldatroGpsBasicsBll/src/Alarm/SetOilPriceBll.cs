/*
 * Stores an oil price on the device's server configuration and reports success from the repository
 * commit.
 */
#region

using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Infrastructure;

#endregion

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class SetOilPriceBll
    {
        public bool SetOilPrice(string macid, string oilPrice)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserServerConfigRepo = repoFactory.CreateGpsUserServerConfig();
            var userDal = new GpsUserServerConfigBll().LoadOrAdd(macid);
            // double.Parse uses the current culture, so "7.5" may be rejected where a comma is the
            // decimal separator. Null or non-numeric text throws before any update is queued.
            userDal.OilPrice = double.Parse(oilPrice);
            gpsUserServerConfigRepo.Update(userDal);
            if (repoFactory.GetUnitOfWork().Commit() > 0) return true;
            else return false;
        }
    }
}
