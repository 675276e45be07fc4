/*
 * Sends an SMS verification code after an optional account-existence check. identifier 1 requires
 * that the phone number is not yet a username, identifier 0 requires that it already is one, and
 * any other value skips the check. A four-digit code is then drawn from a cryptographic random
 * source and passed with the number and identifier to CLBSendVerifyMessageBll, whose result
 * decides the reply.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;


namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 发送验证短信
    /// </summary>
    [VerifyAuth(false)]
    public class CLBSendVerifyMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBSendVerifyMessage; } }
        protected override object HandleRequest()
        {
            string telNumber = GetParameters("telNumber");
            // int.Parse throws when identifier is missing or non-numeric, before any lookup
            // happens.
            int identifier = int.Parse(GetParameters("identifier"));
            //判断是否已经注册
            if (identifier == 1)
            {
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var rUserSort = factory.CreateGpsUserSort();
                GpsUserSort userSort = rUserSort.Query().FirstOrDefault(c => c.username == telNumber);
                if (userSort != null)
                {
                    // Fails with code 11 because an account with this username already exists.
                    return Response.Fail("", 11);
                }
            }
            else if (identifier == 0)
            {
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var rUserSort = factory.CreateGpsUserSort();
                GpsUserSort userSort = rUserSort.Query().FirstOrDefault(c => c.username == telNumber);
                if (userSort == null)
                {
                    // Fails with code 7 because no account has this username.
                    return Response.Fail("", 7);
                }
            }
            string messageCode;
            using (RandomNumberGenerator rndM = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                rndM.GetBytes(bytes);
                // The 32-bit random value modulo 8900 lies in 0..8899, so the code ranges from
                // 1000 to 9899. For example, 20000 % 8900 = 2200 gives "3200".
                messageCode = (1000 + BitConverter.ToUInt32(bytes, 0) % 8900).ToString();
            }
            CLBSendVerifyMessageBll bll = new CLBSendVerifyMessageBll();
            var result = bll.CLBSendVerifyMessage(telNumber, messageCode, identifier);
            if (result == ErrMessgeDto.Success)
            {              
                return Response.Success("");
            }
            else if (result == ErrMessgeDto.SentRequestsPerMinute)
            {
                // The per-minute limit result is passed through with its own numeric value, and
                // every other non-success becomes 500.
                return Response.Fail("", (int)result);
            }
            else
                return Response.Fail("", 500);
        }
    }
}
