/*
 * Returns the fences bound to one device id for the given map type, passing the business layer's
 * result straight into a success response. Both attributes are applied to the class, and the
 * second one names the macid parameter.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.GpsTracks
{
    /// <summary>
    /// 获取对应物理ID绑定围栏
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class GetMacidBingFenc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetMacidBingFenc; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string mapType = GetParameters("mapType");
            return Response.Success("", new GetFenceDataBll().GetMacidBingFenc(macid, mapType));
        }
    }
}
