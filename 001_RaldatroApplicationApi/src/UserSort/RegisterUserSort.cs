/*
 * Registers an account keyed by telephone number, gated by the SMS verification code.
 * VerifyMessageIsCorrectBll checks telNumber and messageCode first, and only then does
 * RegisterUserSortBll create the account with the given password.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.VerifyMessage;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class RegisterUserSort : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RegisterUserSort; }
        }

        protected override object HandleRequest()
        {
            var password = GetParameters("password");
            string telephoneNumber = GetParameters("telNumber");
            string code = GetParameters("messageCode");
            VerifyMessageIsCorrectBll verifyMessageBll = new VerifyMessageIsCorrectBll();
            int verifyMessageIsCorrect = verifyMessageBll.VerifyMessageIsCorrect(telephoneNumber, code);
            // A result of 0 maps to failure 21 and -1 maps to failure 22. Any other result that is
            // not 1 continues on to registration.
            if (verifyMessageIsCorrect != 1)
            {
                if (verifyMessageIsCorrect == 0)
                {
                    return Response.Fail("", 21);
                }
                else if (verifyMessageIsCorrect == -1)
                {
                    return Response.Fail("", 22);
                }
            }
            RegisterUserSortBll registerBll = new RegisterUserSortBll();
            var result = registerBll.RegisterUserSort(telephoneNumber, password);
            // The registration result is cast to int. 200 means success, and any other value is
            // sent back unchanged as the failure status.
            if ((int)result == 200)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)result);
            }
        }
    }
}
