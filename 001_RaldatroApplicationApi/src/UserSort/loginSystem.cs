/*
 * Logs a user in with parameters much like MultiTerminalLogon's: defaults are filled in and the
 * caller's IP and site URL resolved, then LoginSystemBll.LoginSystemInfo's result is returned
 * as-is. When accoutType is "DraveNex", CheckIsDraveNexAccountBll first checks the login name, and
 * an account that fails the check is refused.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsBasicsBll.DraveNex;
using System.Data.SqlClient;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 登录系统
    /// </summary>
     [VerifyAuth(false)]
    public class loginSystem : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.loginSystem; }
        }

        protected override object HandleRequest()
        {
            string loginPassword = GetParameters("LoginPassword");
            string loginName = GetParameters("LoginName");
            string loginType = GetParameters("LoginType");
            // The defaults are language "cn", timeZone "8" and apply "APP"; push ids default to
            // empty strings, and ISMD5 counts only when it is exactly "1".
            string language = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            string timeZone = string.IsNullOrEmpty(GetParameters("timeZone")) ? "8" : GetParameters("timeZone");
            bool isMD5 = (string.IsNullOrEmpty(GetParameters("ISMD5")) ? false : GetParameters("ISMD5") == "1" ? true : false);
            // A non-empty login_ip or loginUrl parameter takes precedence over the values read
            // from HttpContext.
            string loginIP = string.IsNullOrEmpty(GetParameters("login_ip")) ? HttpContext.Current.Request.UserHostAddress : GetParameters("login_ip");
            string apply = string.IsNullOrEmpty(GetParameters("apply")) ? "APP" : GetParameters("apply");
            string pushId = string.IsNullOrEmpty(GetParameters("PushID")) ? "" : GetParameters("PushID");
            string chatPushId = string.IsNullOrEmpty(GetParameters("ChatPushID")) ? "" : GetParameters("ChatPushID");
            string loginUrl = string.IsNullOrEmpty(GetParameters("loginUrl")) ? HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/" : GetParameters("loginUrl");
            LoginSystemBll logins = new LoginSystemBll();
            string helpVersion = GetParameters("helpVersion");
            string accoutType = GetParameters("accoutType");
            // The comparison is ordinal and case-sensitive, so "dravenex" skips the check, and a
            // missing or different accoutType logs in without it.
            if (accoutType == "DraveNex")
            {
                var isCheLbAccoutType=new CheckIsDraveNexAccountBll().Check(loginName);
                // The check result is logged at debug level before it is acted on.
                Logger.DebugFormat("执法端{0}",isCheLbAccoutType);
                if (!isCheLbAccoutType)
                {
                    // A failed check returns HttpStsCode.AcountTypeNotError without reaching
                    // LoginSystemInfo.
                    return Response.Fail("", HttpStsCode.AcountTypeNotError);
                }
            }
            // loginType goes through as the raw string, and the business result is not wrapped in
            // a Response.
            return logins.LoginSystemInfo(loginPassword, loginName, loginType, language, timeZone, loginIP, apply, pushId, chatPushId, loginUrl, isMD5);
        }
    }
}
