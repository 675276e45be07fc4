/*
 * Looks up a GPS user by user_id, loads or creates the server configuration for that user's macid,
 * and returns that config's three admin telephone numbers as SOS contacts.
 */
using System;
using System.Linq;
using DBAccess.Entity;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GETSOSBll
    {
        public SOSTelDto GETSOS(Guid id, Guid user_id)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUser = repository.CreateGpsUser();
            var dto = new SOSTelDto();
            var gpsuser = gpsUser.Query().FirstOrDefault(c => c.Id == user_id);
            var moalmeteradmin = repository.CreateGpsUserServerConfig();
            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();
            // The user row must exist, because its macid is read directly to key the config
            // lookup.
            GpsUserServerConfig gups = gpsUserServerConfigBll.LoadOrAdd(gpsuser.macid);
            dto.num1 = gups.Admin.AdminTel1;
            dto.num2 = gups.Admin.AdminTel2;
            dto.num3 = gups.Admin.AdminTel3;
            return dto;
        }
    }
}
