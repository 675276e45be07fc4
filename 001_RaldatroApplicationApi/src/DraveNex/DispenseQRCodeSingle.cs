/*
 * Dispenses one QR code, given as a GUID in the number parameter, to a named user on behalf of the
 * session user. QueryQRCodeBll returns a result whose State serves as the response code. A State
 * of 200 returns the QR code id; any other value becomes a failure carrying that State.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 单个二维码派发
    /// </summary>
    [VerifyAuth(true)]
    public class DispenseQRCodeSingle : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DispenseQRCodeSingle;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid qRCodeId = Guid.Empty;
            // When parsing fails, TryParse leaves qRCodeId at Guid.Empty, so a missing or
            // malformed number is rejected by the next check.
            Guid.TryParse(GetParameters("number"), out qRCodeId);
            if (qRCodeId == Guid.Empty)
                return Response.Fail("The param is err!", 500);
            string userName = GetParameters("userName");
            Guid pUser = LogingSession.id;
            var result = new QueryQRCodeBll().DispenseQRCodeSingle(qRCodeId ,userName ,pUser);

            // The State enum is cast to int and compared to 200; other values are passed on
            // unchanged as the fail code.
            if ((int)result.State == 200)
                return Response.Success("", result.QRCodeId);

            return Response.Fail("", (int)result.State);
        }
    }
}
