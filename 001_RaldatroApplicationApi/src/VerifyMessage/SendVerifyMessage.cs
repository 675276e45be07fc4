/*
 * Sends a six-digit verification code to a phone number without requiring login. Depending on
 * identifier, it first checks the number against existing usernames: 1 requires that no such user
 * exists, 0 requires that one does, and any other value skips the check. The code comes from a
 * cryptographic random source and is handed to SendVerifyMessageBll.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Raldatro.Application.Api.VerifyMessage
{
      [VerifyAuth(false)]
    public class SendVerifyMessage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SendVerifyMessage;
            }
        }

        protected override object HandleRequest()
        {
            string telNumber=GetParameters("telNumber");
            int identifier = int.Parse(GetParameters("identifier"));//1、代表用户不存在，0、代表用户存在
            if (identifier == 1)
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = factory.CreateGpsUserSort();
                var user = repository.Query().FirstOrDefault(c => c.username==telNumber);
                // identifier 1 with an existing username fails with code 11, while identifier 0
                // with no matching user fails with code 7.
                if (user!=null)
                    return Response.Fail("", 11);
            }
            else if (identifier == 0)
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = factory.CreateGpsUserSort();
                var user = repository.Query().FirstOrDefault(c => c.username == telNumber);
                if (user == null)
                    return Response.Fail("", 7);
            }
            int code;
            using (var rng = new RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                // Four random bytes form an unsigned 32-bit value, and modulo 900000 gives 0 to
                // 899999, so adding 100000 yields 100000 to 999999. Example: 1234567 % 900000 =
                // 334567, giving code 434567.
                code = 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 900000);
            }
            string TemV=code.ToString();
            SendVerifyMessageBll verify=new SendVerifyMessageBll();
            var result=verify.SendVerifyMessage(telNumber, TemV, identifier);
            // A result of 1 is success, and 23 is passed through as the failure code; anything
            // else becomes 500.
            if (result == 1)
            {
                return Response.Success("");
            }
            else if (result == 23)
            {
                return Response.Fail("", result);
            }
            else
                return Response.Fail("", 500);
        }
    }
}
