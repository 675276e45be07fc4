/*
 * Passes username, password, appid, openid and apply to WeChatTwoBindingLoginMaxBll.BindingLogin
 * and returns its result as-is, without a Response wrapper; under VerifyAuth(false) nothing comes
 * from a session.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 微信绑定登陆   
    /// </summary>
    [VerifyAuth(false)]
    public class WeChatTwoBindingLoginMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.WeChatTwoBindingLoginMax; }
        }
        protected override object HandleRequest()
        {
            string username = GetParameters("username");
            string password = GetParameters("password");
            // Only appid is turned into an empty string when missing; the other four reach
            // BindingLogin exactly as GetParameters returned them.
            string appid = string.IsNullOrEmpty(GetParameters("appid")) ? "" : GetParameters("appid");
            string openid = GetParameters("openid");
            string apply = GetParameters("apply");

            return new WeChatTwoBindingLoginMaxBll().BindingLogin(username, password, appid, openid, apply);
        }
    }
}
