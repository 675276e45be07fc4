/*
 * Changes the phone number bound to the logged-in account after checking an SMS verification code
 * sent for that number. The code check returns a state: 1 lets the update go ahead, 0 ends with
 * code 21 and -1 ends with code 22. The update takes its id and login type from the session, so it
 * acts on the caller's own account.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 修改当前登陆人绑定的手机号
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class ModifyNotifyNumber : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyNotifyNumber; }
        }

        protected override object HandleRequest()
        {
            string messageCode = GetParameters("messageCode");
            string telephoneNumber = GetParameters("telephoneNumber");
            string type =GetParameters("type");

            GpsBasicsBll.VerifyMessage.VerifyMessageIsCorrectBll verifyMessageIsCorrectdto = new GpsBasicsBll.VerifyMessage.VerifyMessageIsCorrectBll();
            // The code is checked against the new telephoneNumber, so what gets verified is
            // control of the number being bound.
            int state = verifyMessageIsCorrectdto.VerifyMessageIsCorrect(telephoneNumber, messageCode);
            if (state != 1)
            {
                if (state == 0)
                {
                    return Response.Fail("验证码失效", 21);
                }
                else if (state == -1)
                {
                    return Response.Fail("验证码错误", 22);
                }
            }
            ModifyNotifyNumberBll modifyNotifyNumberbll = new ModifyNotifyNumberBll();
            // The type value is passed through as received; how it is interpreted rests with
            // ModifyNotifyNumberBll.
            bool isupDate = modifyNotifyNumberbll.ModifyNotifyNumber(LogingSession.id, telephoneNumber, type, LogingSession.LoginType);
            if (isupDate)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
