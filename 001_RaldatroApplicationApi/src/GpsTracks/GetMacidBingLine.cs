/*
 * Returns the routes bound to one device id for the given map type, passing the GRouteLineBll
 * result straight into a success response. Both attributes are applied to the class, and the
 * second one names the macid parameter.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.GpsTracks
{
    /// <summary>
    ///获取对应物理ID绑定路线
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class GetMacidBingLine : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetMacidBingLine; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string mapType = GetParameters("mapType");
            return Response.Success("", new GRouteLineBll().GetMacidBingLine(macid, mapType));
        }
    }
}
