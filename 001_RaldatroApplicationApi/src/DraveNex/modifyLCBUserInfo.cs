/*
 * Updates one named field of the logged-in account's profile for a QR code. After the binding
 * check (code 28 when unbound), fieldName, fieldValue and qrCodeId go to modifyLCBUserInfoBll
 * together with the session id.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 修改和车了么的个人信息
    /// </summary
    [VerifyAuth(true)]
    public class modifyLCBUserInfo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.modifyLCBUserInfo; } }
        protected override object HandleRequest()
        {
            bool returnFlag = new CheckIsBinding().IsBinding(LogingSession.id);
            if (!returnFlag)
            {
                return Response.Fail("未绑定二维码", 28);
            }
            // The business layer decides which field names are accepted; this endpoint passes both
            // strings through unchanged.
            string fieldName = GetParameters("fieldName");
            string fieldValue = GetParameters("fieldValue");
            Guid qrCodeId = string.IsNullOrEmpty(GetParameters("qrCodeId")) ? Guid.Empty : new Guid(GetParameters("qrCodeId"));
            modifyLCBUserInfoBll bll = new modifyLCBUserInfoBll();
            // True maps to success and false maps to code 500.
            bool result = bll.modifyLCBUserInfo(LogingSession.id, fieldName, fieldValue, qrCodeId);
            if (result)
            {
                return Response.Success("");
            }

            return Response.Fail("", 500);
        }
    }
}
