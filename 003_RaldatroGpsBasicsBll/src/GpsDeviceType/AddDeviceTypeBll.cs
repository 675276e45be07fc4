/*
 * Maps a GpsDeviceTypeDto onto a new GpsDeviceType entity with DataMapper, inserts it through the
 * device-type repository and commits.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Framework.Data;
using Raldatro.LocationService.Infrastructure;


namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class AddDeviceTypeBll
    {
        public bool AddDeviceType(GpsDeviceTypeDto dto)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsDeviceTypeRep = repositoryFactory.CreateGpsDeviceType();

            DataMapper mapper = new DataMapper(false);
            GpsModel.GpsDeviceType entity = new GpsModel.GpsDeviceType();

            mapper.Copy(dto, entity);            
            gpsDeviceTypeRep.Insert(entity);
            // The result is true only when the factory's unit of work reports a commit count above
            // zero; any other count gives false.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            return false;
        }
    }
}
