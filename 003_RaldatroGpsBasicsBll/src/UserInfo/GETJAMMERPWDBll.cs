/*
 * Looks up a user by id, loads or creates the server configuration for that user's macid, and
 * returns the configuration's hidingPwd as the jmrpwd value.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GETJAMMERPWDBll
    {
        public GETJAMMERPWDDto GETJAMMERPWD(Guid id, Guid user_id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();

            // With no user for user_id this is null, and reading gpsUser.macid below throws;
            // nothing here catches that.
            GpsUser gpsUser = gpsUserRepositoryFactory.Query().FirstOrDefault(c => c.Id == user_id);

            GpsUserServerConfigBll bllgpsusersc = new GpsUserServerConfigBll();

            var gpsusersc = bllgpsusersc.LoadOrAdd(gpsUser.macid);
            GETJAMMERPWDDto getcenter = new GETJAMMERPWDDto();
            getcenter.jmrpwd = gpsusersc.hidingPwd;
      
            return getcenter;
        }
    }
}
