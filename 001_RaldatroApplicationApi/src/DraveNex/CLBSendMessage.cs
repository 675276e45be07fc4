/*
 * Sends a move-car notification without login. It reads the owner id, phone, content and QR code
 * id, and refuses when IsAllowSend rejects that QR code. Otherwise it logs the request and hands
 * it to CLBSendMessage on the same business object.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.DraveNex
{
    // <summary>
    // 发送消息
    /// </summary
    [VerifyAuth(false)]
    public class CLBSendMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBSendMessage; } }
        protected override object HandleRequest()
        {
            // A missing sortId or qrCodeId becomes Guid.Empty, and a malformed one makes new Guid
            // throw.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? Guid.Empty : new Guid(GetParameters("sortId"));
            string telNumber = GetParameters("linkTel");
            string content = GetParameters("content");
            Guid qrCodeId = string.IsNullOrEmpty(GetParameters("qrCodeId")) ? Guid.Empty : new Guid(GetParameters("qrCodeId"));
            CLBSendMessageBll bll = new CLBSendMessageBll();
            // The allowance check runs first, so a rejected request is neither logged nor passed
            // to CLBSendMessage. The failure uses code 36.
            if (!bll.IsAllowSend(qrCodeId))
            {
                return Response.Fail("一分钟内只可以发送一条通知", 36);
            }
            Logger.DebugFormat("电话通知：{0};{1};{2};{3}", content, telNumber, sortId, qrCodeId);
            //添加当前新增的挪车消息
            bool result = bll.CLBSendMessage(content, telNumber, sortId, qrCodeId);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
