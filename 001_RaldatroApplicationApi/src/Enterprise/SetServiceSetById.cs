/*
 * Saves maintenance settings by binding the request to a ServiceSetInfoDto and passing it to
 * VehicleFilesBll.SetServiceSetInfo. A false return yields an Error500 failure with no further
 * detail.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 修改或添加维修保养信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceIdOperation("Id")]
    public class SetServiceSetById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.SetServiceSetById;

        protected override object HandleRequest()
        {
            var para = GetParameters<ServiceSetInfoDto>();

            if (!new VehicleFilesBll().SetServiceSetInfo(para)) return Response.Fail("", (int)ApiErrEnum.Error500);


            return Response.Success("");
        }
    }
}
