/*
 * Changes the logged-in account's notice phone after the SMS code sent to that phone is verified.
 * The same 0/-1 mapping as CLBVerifyMessage rejects expired or wrong codes. Only then does
 * CLBVerifyMessageNoticeTelBll store the number for LogingSession.id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 用户通知电话验证短信内容是否正确
    /// </summary>
    [VerifyAuth(true)]
    public class CLBVerifyMessageNoticeTel : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBVerifyMessageNoticeTel; } }
        protected override object HandleRequest()
        {
            string telNumber = GetParameters("reg_phone");
            string messageCode = GetParameters("messageCode");
            VerifyMessageIsCorrectBll bll = new VerifyMessageIsCorrectBll();
            // Verification must come first. Without it, any number could be saved as the notice
            // phone without proof that the caller received the code.
            int result = bll.VerifyMessageIsCorrect(telNumber, messageCode);
            if (result == 0)
            {
                //验证码失效
                return Response.Fail("验证码失效", (int)ErrMessgeDto.User_Effective_VerifyCodeError);
            }
            else if (result == -1)
            {
                //验证码错误
                return Response.Fail("验证码错误", (int)ErrMessgeDto.User_VerifyCodeError);
            }
            CLBVerifyMessageNoticeTelBll bllCLB = new CLBVerifyMessageNoticeTelBll();
            // The number saved is the reg_phone that was just verified, so the checked code and
            // the stored number always belong together.
            bool flag = bllCLB.CLBVerifyMessageNoticeTel(LogingSession.id, telNumber);
            if (flag)
            {
                //更换通知电话成功
                return Response.Success("");
            }
            else
            {
                //更换通知电话失败
               return Response.Fail("", 500);
            }
        }
    }
}
