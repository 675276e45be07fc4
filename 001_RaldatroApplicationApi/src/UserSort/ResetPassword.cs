/*
 * Asks ResetPasswordBll to reset the password for the account with the given Email, passing
 * ServerName along with it.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class ResetPassword : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ResetPassword; }
        }

        protected override object HandleRequest()
        {
            ResetPasswordBll resetPasswordBll = new ResetPasswordBll();
            string email = GetParameters("Email");
            string serverName = GetParameters("ServerName");
            // A false result maps to the generic failure status 500.
            if (resetPasswordBll.ResetPassword(email, serverName))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
