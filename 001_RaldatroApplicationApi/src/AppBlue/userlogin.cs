/*
 * Logs a legacy account in through UserLoginBll with username, password and optional macid and
 * pushid, turning a failed login into a localized exception.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.AppBlue;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;

using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 账户登陆
    /// </summary>
    [VerifyAuth(false)]
    public class userlogin : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.userlogin; }
        }

        protected override object HandleRequest()
        {
            string username = GetParameters("username");
            string password = GetParameters("password");
            // Missing macid or pushid become "" so the BLL never receives null for them.
            string macid = string.IsNullOrEmpty(GetParameters("macid")) ? "" : GetParameters("macid");
            string pushid = string.IsNullOrEmpty(GetParameters("pushid")) ? "" : GetParameters("pushid");

            // An empty username or password is rejected with code 3 before the BLL is called.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                throw new RenrinexException(lang("userMessage26"), 3);
            }

            string result = new UserLoginBll().UserLogin(username, password, macid, pushid);
            // The BLL reports a failed login by returning the message key "userMessage2", which
            // becomes a localized exception with code 1; any other string is returned to the
            // caller unchanged.
            if (result == "userMessage2")
            {
                throw new RenrinexException(lang("userMessage2"), 1);
            }
            return result;
        }
    }
}
