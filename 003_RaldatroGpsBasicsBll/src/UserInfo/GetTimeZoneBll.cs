using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetTimeZoneBll
    {
        /// <summary>
        /// Returns the device's timeZone, which may be null. The user record supplies the macid. An
        /// empty macid makes LoadOrDefault return null, and null is then returned.
        /// </summary>
        public int? GetTimeZone(Guid objectid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRep = repositoryFactory.CreateGpsUser();
            var gpsEquipmentBll = new GpsEquipmentBll();
            var user = userRep.Load(objectid);
            var equitment = gpsEquipmentBll.LoadOrDefault(user.macid);
            return equitment?.timeZone;
        }
    }
}
