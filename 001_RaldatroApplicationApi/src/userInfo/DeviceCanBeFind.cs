/*
 * Returns whatever DeviceCanBeFindBll.CanBeFind reports for the macid parameter, wrapped in a
 * success response; the class carries VerifyAuth(false).
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 设备是否可寻转车
    /// </summary>
    [VerifyAuth(false)]
    public class DeviceCanBeFind : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeviceCanBeFind; }
        }

        protected override object HandleRequest()
        {
            return Response.Success("",new DeviceCanBeFindBll().CanBeFind(GetParameters("macid")));
        }
    }
}
