/*
 * Saves car owner details by binding the request to a CarOwnerInfoDto and passing it to
 * VehicleFilesBll.SetCarOwnerInfo. A false return yields an Error500 failure with no further
 * detail.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 修改或添加车主信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceIdOperation("Id")]
    public class SetCarOwnerInfoById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.SetCarOwnerInfoById;

        protected override object HandleRequest()
        {
            var para = GetParameters<CarOwnerInfoDto>();

            if (!new VehicleFilesBll().SetCarOwnerInfo(para)) return Response.Fail("", (int)ApiErrEnum.Error500);


            return Response.Success("");
        }
    }
}
