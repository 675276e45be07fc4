/*
 * Unbinds a phone from one of the logged-in account's QR codes. The account must have a bound QR
 * code (code 28 otherwise) and QRCodeId must be present and non-empty. UnBingPhoneBll then decides
 * between success and 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 解绑电话
    /// </summary>
    [VerifyAuth(true)]
    public class UnBingPhone : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.UnBingPhone; } }
        protected override object HandleRequest()
        {
            bool returnFlag = new CheckIsBinding().IsBinding(LogingSession.id);
            if (!returnFlag)
            {
                return Response.Fail("未绑定二维码", 28);
            }
            Guid QRCodeId = string.IsNullOrEmpty(GetParameters("QRCodeId")) ? Guid.Empty : new Guid(GetParameters("QRCodeId"));
            // This check rejects a missing id before any business call. A malformed id throws in
            // new Guid instead.
            if (QRCodeId == Guid.Empty)
            {
                return Response.Fail("", 500);
            }
            bool result = new UnBingPhoneBll().UnBingPhone(LogingSession.id, QRCodeId);
            if (result)
                return Response.Success("");

            return Response.Fail("", 500);
        }
    }
}
