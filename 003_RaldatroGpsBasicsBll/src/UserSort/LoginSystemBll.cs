/*
 * Passes login requests to a new LoginManage per call, packing the caller's strings into a
 * LogingParam. timeZone arrives as text and is parsed with double.Parse before any login work, so
 * non-numeric text throws FormatException and null throws ArgumentNullException. PushID is mapped
 * to pushid and ISMD5 is passed through unchanged.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit;
using Raldatro.LocationService.Dtos.LoginDtos;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class LoginSystemBll
    {
        /// <summary>
        /// Returns LoginManage.loginService's result unchanged, with no checks of its own.
        /// </summary>
        public LoginResultDto LoginSystemInfo(string LoginPassword, string LoginName, string LoginType, string language, string timeZone, string login_ip, string apply, string PushID, string ChatPushID, string loginUrl, bool ISMD5)
        {
            LoginManage login = new LoginManage();
            LoginResultDto result = login.loginService(new LogingParam()
            {
                LoginPassword = LoginPassword,
                LoginName = LoginName,
                LoginType = LoginType,
                language = language,
                timeZone = double.Parse(timeZone),
                apply = apply,
                login_ip = login_ip,
                ISMD5 = ISMD5,
                loginUrl = loginUrl,
                pushid = PushID,
            });

            return result;
        }

        public HelpVersionLoginResultDto HelpeVersionLoginSystemInfo(string LoginPassword, string LoginName, string LoginType, string language, string timeZone, string login_ip, string apply, string PushID, string ChatPushID, string loginUrl, bool ISMD5)
        {
            // The help-version login runs only when apply is exactly "APP" (ordinal,
            // case-sensitive). Any other value returns null without calling LoginManage, so
            // callers must handle null.
            if (apply == "APP")
            {
                LoginManage login = new LoginManage();
                HelpVersionLoginResultDto result = login.HelpVersionloginService(new LogingParam()
                {
                    LoginPassword = LoginPassword,
                    LoginName = LoginName,
                    LoginType = LoginType,
                    language = language,
                    timeZone = double.Parse(timeZone),
                    apply = apply,
                    login_ip = login_ip,
                    ISMD5 = ISMD5,
                    loginUrl = loginUrl,
                    pushid = PushID,
                });
                return result;
            }
            else
                return null;
        }

        public bool IsCostomFixed(string helpVersionloginname, string loginname, string pwd)
        {
            LoginManage login = new LoginManage();
            // Arguments are forwarded in the same order to IsSubordinateForId.
            return login.IsSubordinateForId(helpVersionloginname, loginname, pwd);
        }
    }
}
