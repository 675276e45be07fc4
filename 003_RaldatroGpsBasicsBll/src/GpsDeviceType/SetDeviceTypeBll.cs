/*
 * Saves a GpsDeviceTypeDto. It loads the matching record, or a blank one with the same Id, and
 * copies the DTO's properties onto it with DataMapper. It then calls Update and returns true only
 * when the commit changes at least one row.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class SetDeviceTypeBll
    {
        public bool SetDeviceType(GpsDeviceTypeDto dto)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            GpsDeviceTypeBll deviceTypeBLL = new GpsDeviceTypeBll();
            var device = deviceTypeBLL.LoadOrDefault(dto.Id);
            var mapper = new DataMapper(false);
            mapper.Copy(dto,device);
            repository.Update(device);
            if (factory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;
        }
    }
}
