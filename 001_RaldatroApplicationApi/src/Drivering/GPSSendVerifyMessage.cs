/*
 * Generates a four-digit verification code for a phone number and passes it, with an optional
 * applyId, to KBallServerbll.GpsSendVerifyMessage. The ApiErrDto it returns is mapped to success
 * or to a failure carrying that code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Security.Cryptography;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取一级合作商此人的验证码
    /// </summary>
    [VerifyAuth(true)]
    public class GPSSendVerifyMessage : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GPSSendVerifyMessage;

        protected override object HandleRequest()
        {
            string telNumber = GetParameters("telNumber");
            string applyId = string.IsNullOrEmpty(GetParameters("applyId")) ? "" : GetParameters("applyId");

            var ran = RandomNumberGenerator.Create();
            var bytes = new byte[4];
            ran.GetBytes(bytes);
            // Uses the same derivation as DYGetVerificationCode, 1000 plus the random value modulo
            // 8900, giving 1000 to 9899. For example, 9000 becomes 1000 + 100, which is "1100".
            string verification = (1000 + BitConverter.ToUInt32(bytes, 0) % 8900).ToString();
            var data = new KBallServerbll().GpsSendVerifyMessage(telNumber, verification, applyId);

            if (data == ApiErrDto.成功)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)data);
            }
        }

    }
}
