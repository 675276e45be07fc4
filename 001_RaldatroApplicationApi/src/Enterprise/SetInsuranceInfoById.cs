/*
 * Saves vehicle insurance details by binding the request to an InsuranceInfoDto and passing it to
 * VehicleFilesBll.SetInsuranceInfo. A false return yields an Error500 failure with no further
 * detail.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 修改或添加车辆保险信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceIdOperation("Id")]
    public class SetInsuranceInfoById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.SetInsuranceInfoById;

        protected override object HandleRequest()
        {
            var para = GetParameters<InsuranceInfoDto>();

            if (!new VehicleFilesBll().SetInsuranceInfo(para)) return Response.Fail("", (int)ApiErrEnum.Error500);


            return Response.Success("");
        }
    }
}
