/*
 * Starts password retrieval from email, tel or qq through RetrievePasswordBll. Success is returned
 * once the call returns, whatever it did.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class retrievePassword : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.retrievePassword; }
        }

        protected override object HandleRequest()
        {
            RetrievePasswordBll retrievePassword = new RetrievePasswordBll();
            // Each blank contact field is replaced with "1" before the call.
            string email = string.IsNullOrEmpty(GetParameters("email")) ? "1" : GetParameters("email");
            string tel = string.IsNullOrEmpty(GetParameters("tel")) ? "1" : GetParameters("tel");
            string qq = string.IsNullOrEmpty(GetParameters("qq")) ? "1" : GetParameters("qq");

            retrievePassword.RetrievePassword(email, tel, qq);
            return Response.Success("");
        }
    }
}
