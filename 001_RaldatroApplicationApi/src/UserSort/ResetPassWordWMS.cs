/*
 * Resets an account password from the website using phone verification. First it looks up a
 * GpsUserSort whose username equals the phone number. Then it checks the SMS code, and only then
 * does ResetPassWordWMSBll store the new password. An unknown number fails with status 7 before
 * the code is checked.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 网站使用 重置账户密码
    /// </summary>
    [VerifyAuth(IsExperienceAccount = false)]
    public class ResetPassWordWMS : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ResetPassWordWMS; }
        }

        protected override object HandleRequest()
        {
            string code = GetParameters("messageCode");
            string telNumber = GetParameters("telNumber");
            string password = GetParameters("password");
            VerifyMessageIsCorrectBll verifyMessageBll = new VerifyMessageIsCorrectBll();

            // The repository is resolved through the ServiceLocator so the existence check can
            // query GpsUserSort records directly.
            IRepositoryFactory _repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> query = _repository.CreateGpsUserSort();

            //验证账户是否存在
            if (query.Query().FirstOrDefault(c => c.username == telNumber) == null)
            {
                // The account name is the phone number, so no matching username means there is no
                // account to reset.
                return Response.Fail("", 7);
            }

            //验证验证码是否正确
            int verifyMessageIsCorrect = verifyMessageBll.VerifyMessageIsCorrect(telNumber, code);
            // A code result of 0 gives failure 21 and -1 gives failure 22. Any other value
            // continues to the reset.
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

            ResetPassWordWMSBll resetPasswordBll = new ResetPassWordWMSBll();
            // A false return from the Bll becomes the generic failure 500.
            if (resetPasswordBll.ResetPassWordWMS(telNumber, password))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
