/*
 * Fetches status and device details for one macid through GetStatuAndDeviceInfoBll. It returns
 * them on success, or a failure with code 500 when the call gives null.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Infrastructure;
    //获取车辆状态和设备信息

    [VerifyAuthAttribute(true)]
    public class GetStatuAndDeviceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetStatuAndDeviceInfo; }
        }

        protected override object HandleRequest()
        {

            // The macid is used exactly as given, without any session-based account scope.
            string macid = GetParameters("macid");
            var data = new GetStatuAndDeviceInfoBll().GetStatuAndDeviceInfo(macid);

            if (data != null)
                return Response.Success("", data);
            return Response.Fail("", 500);
        }
    }
}
