/*
 * Sets a new password identified by a receipt number instead of a logged-in session, through
 * LDWSecurityBll.SetNewPassword, under VerifyAuth(false).
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class LDWSetNewPassword : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LDWSetNewPassword; }
        }
        protected override object HandleRequest()
        {
            string receiptNumber = this.GetParameters("receiptNumber");
            string password = this.GetParameters("password");
            bool result = new LDWSecurityBll().SetNewPassword(receiptNumber, password);
            // Any false result is reported as code 508 with the receipt-expired message, whatever
            // the BLL's reason was.
            if (!result) return Raldatro.Application.Api.Response.Fail("回执编号过期",508);
            else return Raldatro.Application.Api.Response.Success("");
        }
    }
}
