/*
 * Sends a verification code to a phone number through SendVerificationCodeBll. Both the number and
 * the type are passed through as received. A false result from the Bll becomes failure 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class SendVerificationCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SendVerificationCode; }
        }

        protected override object HandleRequest()
        {
            //拿到手机号码和类型区分是注册的验证码还是重置密码的验证码
            string tel = this.GetParameters("telephoneNumber");
            string type = this.GetParameters("type");
            var send = new SendVerificationCodeBll();
            if (send.SendVerificationCode(tel, type))
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }
}
