/*
 * Reports whether the device with the given macid is online. It returns a success response
 * wrapping an object whose onLine property holds GetUserInfoBll.GetDeviceOnlineByMacid's result.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    [VerifyAuth(true)]
    class GetDeviceOnlineByMacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceOnlineByMacid; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            return Response.Success(new
            {
                onLine = new GetUserInfoBll().GetDeviceOnlineByMacid(macid)
            });
        }
    }
}
