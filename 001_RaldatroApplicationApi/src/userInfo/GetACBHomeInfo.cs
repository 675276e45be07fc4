/*
 * Builds home page data for the macid device, passing the session id and login type to
 * PolicyInfoBll.ACBHomeInfo; the result goes to the single-argument form of Response.Success.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 温岭防盗器   主页
    /// </summary>
    [VerifyAuth(true)]
    public class GetACBHomeInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetACBHomeInfo; }
        }

        protected override object HandleRequest()
        {
            return Response.Success(new PolicyInfoBll().ACBHomeInfo(GetParameters("macid"), LogingSession.id, LogingSession.LoginType));
        }
    }
}
