/*
 * Maps one device-type record to a GpsDeviceTypeDto. A null or empty id returns null. An unknown
 * id gives a DTO built from the blank placeholder that LoadOrDefault returns, with only Id set.
 */
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class GetDeviceTypeBll
    {
        public GpsDeviceTypeDto GetDeviceType(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            GpsDeviceTypeBll deviceTypeBLL = new GpsDeviceTypeBll();
            var device = deviceTypeBLL.LoadOrDefault(id);
            var mapper = new DataMapper(false);
            var dto = new GpsDeviceTypeDto();
            mapper.Copy(device, dto);
            dto.ExtData = device.ExtData;
            return dto;
        }
    }
}
