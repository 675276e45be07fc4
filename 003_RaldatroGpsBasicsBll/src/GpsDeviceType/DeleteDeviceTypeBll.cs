/*
 * Deletes a device type by finding the entity by id with GpsDeviceTypeBll.LoadOrDefault, passing
 * it to the repository's Delete and committing; the result is true only when the commit count
 * exceeds zero.
 */
using Raldatro.LocationService.Infrastructure;


namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class DeleteDeviceTypeBll
    {
        public bool DeleteDeviceType(string id)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsDeviceTypeRep = repositoryFactory.CreateGpsDeviceType();
            GpsDeviceTypeBll bre = new GpsDeviceTypeBll();
            var delEntity = bre.LoadOrDefault(id);
            
            gpsDeviceTypeRep.Delete(delEntity);
            if (repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            return false;
        }
    }
}
