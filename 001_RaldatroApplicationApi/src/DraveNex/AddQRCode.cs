/*
 * Creates QR codes for a caller who is logged in and holds the QRcodeAdd operation right. The
 * request gives a quantity, an optional sort id, a type and a time. AddQRCodeBll does the work and
 * writes describe and resultParam by reference, which become the message and code of a failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 二维码
    /// </summary>
    [VerifyAuth(true)]
    [VerifyModularOperation(OperationAuthorityType.QRcodeAdd)]
    public class AddQRCode : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddQRCode;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string describe = string.Empty;
            // This fail code is used unless the business layer overwrites it through the ref
            // argument.
            int resultParam = 500;
            // An absent qrCodeNumber is read as 0; a non-numeric value throws in int.Parse.
            int qrCodeNumber = int.Parse(string.IsNullOrEmpty(GetParameters("qrCodeNumber")) ? "0" : GetParameters("qrCodeNumber"));
            // A missing sortId is passed on as Guid.Empty instead of throwing.
            Guid sortId =string.IsNullOrEmpty( GetParameters("sortId")) ? Guid.Empty: new Guid(GetParameters("sortId"));
            string QRcodeType = GetParameters("QRcodeType");
            // time has no default, so a missing or malformed value makes DateTime.Parse throw.
            DateTime dt = DateTime.Parse(GetParameters("time"));
            bool result = new AddQRCodeBll().AddQRCode(qrCodeNumber , sortId , dt , QRcodeType, ref describe, ref resultParam);
            if (result)
                return Response.Success("");
            else
                return Response.Fail(describe, resultParam);
        }
    }
}
