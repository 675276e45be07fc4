/*
 * Serves the GetVehicleInfoById method by parsing the "Id" request parameter as a Guid, fetching
 * the vehicle-info page data from VehicleFilesBll, and returning it in a success response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 获取车辆信息页的车辆信息接口
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("Id")]
    public class GetVehicleInfoById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetVehicleInfoById;

        protected override object HandleRequest()
        {
            // Throws if "Id" is not in a GUID format.
            var macid = new Guid(GetParameters("Id"));
            GetVehicleInfoDto vehicleInfoDto = new VehicleFilesBll().GetVehicleInfo((macid));
            return Response.Success(vehicleInfoDto);
        }
    }
}
