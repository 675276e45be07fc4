/*
 * Checks an SMS code for a phone number without login, using
 * VerifyMessageIsCorrectBll.VerifyMessageIsCorrect. A result of 0 maps to the expired-code error
 * and -1 maps to the wrong-code error. Every other value, including 1, is treated as success, and
 * nothing is changed.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 验证短信内容是否正确
    /// </summary>
    [VerifyAuth(false)]//智慧校园的注册 不是登录用户
    public class CLBVerifyMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBVerifyMessage; } }
        protected override object HandleRequest()
        {
            string telNumber = GetParameters("reg_phone");
            string messageCode = GetParameters("messageCode");
            VerifyMessageIsCorrectBll bll = new VerifyMessageIsCorrectBll();
            // CLBVerifyMessageNoticeTel and resetPassword read the same three-way result.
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
            return Response.Success("");
        }
    }
}
