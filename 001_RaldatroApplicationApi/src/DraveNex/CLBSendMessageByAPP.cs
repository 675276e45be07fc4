/*
 * App-side handling of move-car messages. The isSend flag and QR code id go to the static
 * CLBSendMessageByAPP together with the session id. A null result is reported with the error code
 * that call wrote.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.DraveNex
{
    [VerifyAuth(true)]
    public class CLBSendMessageByAPP : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBSendMessageByAPP; } }
        protected override object HandleRequest()
        {
            // The initial 500 is replaced, because the callee must assign an out parameter before
            // it returns.
            int errCode = 500;
            // A missing isSend means false. Any value other than "true" or "false"
            // (case-insensitive) makes bool.Parse throw.
            bool isSend = string.IsNullOrEmpty(GetParameters("isSend")) ? false : bool.Parse(GetParameters("isSend"));
            Guid qrcodeId = string.IsNullOrEmpty(GetParameters("qrCodeId")) ? Guid.Empty : new Guid(GetParameters("qrCodeId"));
            var result =CLBSendMessageByAPPBll.CLBSendMessageByAPP(isSend, qrcodeId, out errCode, LogingSession.id);
            if (result != null) return Response.Success("", result);
            return Response.Fail("", errCode);
        }
    }
}
