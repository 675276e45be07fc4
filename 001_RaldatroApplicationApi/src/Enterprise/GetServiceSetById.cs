/*
 * Serves the GetServiceSetById method by reading the "Id" request parameter as a Guid, loading
 * that vehicle's service (maintenance) settings through VehicleFilesBll, and returning the
 * resulting DTO in a success response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 获取维修保养信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("Id")]
    public class GetServiceSetById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetServiceSetById;

        protected override object HandleRequest()
        {
            // new Guid throws if "Id" is not in a GUID format.
            var vecId = new Guid(GetParameters("Id"));

            ServiceSetInfoDto serviceSetInfoDto = new VehicleFilesBll().GetServiceSetInfo(vecId);

            return Response.Success(serviceSetInfoDto);
        }
    }
}
