/*
 * Lists every device-type record, ordered by MacType, as GpsDeviceTypeDto objects filled by
 * DataMapper's property copy.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class GetDeviceTypeListBll
    {
        public List<GpsDeviceTypeDto> GetGpsDeviceTypeList()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var list = repository.Query().OrderBy(c => c.MacType).ToList();
            var dtos = new List<GpsDeviceTypeDto>();
            var mapper = new DataMapper(false);
            foreach (var device in list)
            {
                var dto = new GpsDeviceTypeDto();
                // Unlike GetDeviceTypeBll, this does not assign ExtData separately, so each DTO
                // holds only what DataMapper copies.
                mapper.Copy(device,dto);
                dtos.Add(dto);
            }
            return dtos;
        }
    }
}
