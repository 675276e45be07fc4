/*
 * Updates vehicle information from request parameters bound into a SetVehicleInfoJRHDto, after the
 * auth, experience and device-operation checks on Macid. It returns failure code 500 when
 * VehicleInfoJRHBll reports false.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 设置车辆信息
    /// </summary>
      [VerifyAuth(true)]
      [VerifyExperience(true)]
        [VerifyDeviceOperation("Macid")]
    public class SetVehicleInfoJRH : ResponseOutput
    {
          public override MethodEnum Method
          {
              get { return MethodEnum.SetVehicleInfoJRH; }
          }

        protected override object HandleRequest()
        {
            SetVehicleInfoJRHDto infoDto = GetParameters<SetVehicleInfoJRHDto>();
            if (!new VehicleInfoJRHBll().SetVehicleInfo(infoDto))
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
