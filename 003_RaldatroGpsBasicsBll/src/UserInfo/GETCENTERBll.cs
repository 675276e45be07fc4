/*
 * Looks up a user by id, loads or creates the server configuration for that user's macid, and
 * returns the configuration's first super-admin phone as the center number.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GETCENTERBll
    {
        public GETCENTERDto GETCENTER(Guid id, Guid user_id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserServerConfigBll bllgpsusersc = new GpsUserServerConfigBll();
            var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();

            GETCENTERDto getcenter = new GETCENTERDto();

            // user_id must match an existing user; otherwise gpsUser is null and reading macid on
            // the next line throws.
            GpsUser gpsUser = gpsUserRepositoryFactory.Query().FirstOrDefault(c => c.Id == user_id);
            var gpsusersc = bllgpsusersc.LoadOrAdd(gpsUser.macid);


            getcenter.cenNum = gpsusersc.Admin.SuperadminTel1;

            return getcenter;

        }
    }
}
