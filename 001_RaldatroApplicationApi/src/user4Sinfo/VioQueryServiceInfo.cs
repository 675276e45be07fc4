/*
 * Returns service and summary details for one vehicle, using the macid parameter directly as the
 * argument to VioQueryServerBll.QueryServiceInfo. The result is wrapped as success data with an
 * empty message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 详情-服务及综合信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VioQueryServiceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VioQueryServiceInfo; }
        }
        /// <summary>
        /// 详情-服务及综合信息
        /// </summary>
        protected override object HandleRequest()
        {
            // macid is forwarded as read, with no check in this handler.
            return Response.Success("", new VioQueryServerBll().QueryServiceInfo(GetParameters("macid")));
        }
    }
}
