/*
 * Returns the tire pressure data for the device Macid from GpsTirePressureInfoBll.GetTirePressure
 * as a success. The VerifyDeviceOperationAttribute on the class is bound to the same Macid
 * parameter that the handler reads.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    ///获取胎压系列参数
    [VerifyAuthAttribute(true)]
    [VerifyDeviceOperationAttribute("Macid")]

    public class GetTirePressureInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetTirePressureInfo; }
        }
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");

            GetTirePressureInfoDto GetTirePressureInfoList = new GpsTirePressureInfoBll().GetTirePressure(Macid);


            return Response.Success("", GetTirePressureInfoList);
        }


    }
}
