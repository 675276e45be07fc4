/*
 * Logs a user in from one of several terminals. Credentials and client details are read from the
 * request and defaults are filled in. The caller's IP and site URL are then resolved, and
 * everything goes to WeChatTwoBindingLoginMaxBll.MultiLogon. Under VerifyAuth(false), the
 * credentials come from parameters, not from a session.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 多终端登陆
    /// </summary>
    [VerifyAuth(false)]
    public class MultiTerminalLogon : ResponseOutput
    {
        /// <summary>
        /// 请求方法枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.MultiTerminalLogon; }
        }

        /// <summary>
        /// 处理请求
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            #region 获取参数和验证
            string loginPassword = GetParameters("LoginPassword");
            string loginName = GetParameters("LoginName");
            // PushID and ChatPushID become empty strings when missing, so MultiLogon receives ""
            // for them.
            string pushId = string.IsNullOrEmpty(GetParameters("PushID")) ? "" : GetParameters("PushID");
            string chatPushId = string.IsNullOrEmpty(GetParameters("ChatPushID")) ? "" : GetParameters("ChatPushID");
            // The defaults are language "cn", timeZone "8" and apply "APP"; any non-empty value is
            // passed on exactly as sent.
            string language = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            string timeZone = string.IsNullOrEmpty(GetParameters("timeZone")) ? "8" : GetParameters("timeZone");
            string apply = string.IsNullOrEmpty(GetParameters("apply")) ? "APP" : GetParameters("apply");
            // isMD5 is true only when ISMD5 is exactly "1", and it goes to MultiLogon together
            // with the password.
            bool isMD5 = (string.IsNullOrEmpty(GetParameters("ISMD5")) ? false : GetParameters("ISMD5") == "1" ? true : false);

            #region IP地址
            // The IP starts as the connection's UserHostAddress, and a non-empty login_ip
            // parameter replaces it, so a value the client supplies takes precedence.
            string loginIP = System.Web.HttpContext.Current.Request.UserHostAddress;
            if (!string.IsNullOrEmpty(GetParameters("login_ip")))
            {
                loginIP = GetParameters("login_ip");
            }
            #endregion

            #region 设置登陆来自终端
            // The default site URL is the request's scheme, "://", its authority, then a trailing
            // slash; a non-empty loginUrl parameter overrides it.
            string loginUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
            if (!string.IsNullOrEmpty(GetParameters("loginUrl")))
            {
                loginUrl = GetParameters("loginUrl");
            }
            #endregion
            #endregion



            // The business result is returned directly, not through Response.Success or Fail, so
            // its shape is whatever MultiLogon builds.
            return new WeChatTwoBindingLoginMaxBll().MultiLogon(loginPassword, loginName, language, timeZone, loginIP, apply, pushId, chatPushId, loginUrl, isMD5);
        }
    }
}
