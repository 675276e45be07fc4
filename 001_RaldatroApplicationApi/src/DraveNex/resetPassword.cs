/*
 * Resets an account's password without login, once an SMS code for that phone is verified. The
 * verification result is mapped as in CLBVerifyMessage: 0 and -1 return the expired-code and
 * wrong-code errors. A result of 1, or any other value, continues to resetPasswordBll, which is
 * keyed by the phone number.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 重置密码
    /// </summary
    [VerifyAuth(false)]
    public class resetPassword : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.resetPassword; } }
        protected override object HandleRequest()
        {
            string strErrorMes = "";
            int intErrorCode = 500;
            string telNumber = GetParameters("phone");
            string messageCode = GetParameters("messageCode");
            VerifyMessageIsCorrectBll bll = new VerifyMessageIsCorrectBll();
            int result = bll.VerifyMessageIsCorrect(telNumber, messageCode);
            // The empty branch lets result 1 fall through to the reset below.
            if (result == 1)
            {
            }
            else if (result == 0)
            {
                //验证码失效
                strErrorMes = "验证码失效";
                intErrorCode = (int)ErrMessgeDto.User_Effective_VerifyCodeError;
                return Response.Fail(strErrorMes, intErrorCode);
            }
            else if (result == -1)
            {
                //验证码错误
                strErrorMes = "验证码错误";
                intErrorCode = (int)ErrMessgeDto.User_VerifyCodeError;
                return Response.Fail(strErrorMes, intErrorCode);
            }
            resetPasswordBll resetPassword = new resetPasswordBll();
            // strErrorMes and intErrorCode are passed by ref, so the business layer can replace
            // the default empty message and 500 that the failure reply below uses.
            bool returnFlag = resetPassword.resetPassword(telNumber, ref strErrorMes, ref intErrorCode);
            if (returnFlag) return Response.Success("");
            return Response.Fail(strErrorMes, intErrorCode);
        }
    }
}
