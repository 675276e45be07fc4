/*
 * Returns the security settings of the logged-in account, fetched by
 * LDWSecurityBll.GetSecuritySettings from the session id and login type.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class LDWGetSecuritySettings:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LDWGetSecuritySettings; }
        }
        protected override object HandleRequest()
        {
            return Raldatro.Application.Api.Response.Success("", new LDWSecurityBll().GetSecuritySettings(LogingSession.id,LogingSession.LoginType));
        }
    }
}
