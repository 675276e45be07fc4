/*
 * Deletes one move-car message of the logged-in account, after CheckIsBinding confirms that the
 * account has a bound QR code.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 删除挪车消息
    /// </summary
    [VerifyAuth(true)]
    public class DeleteMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.DeleteMessage; } }
        protected override object HandleRequest()
        {
            // An unbound account is stopped here with code 28, before any parameter is read.
            bool returnFlag = new CheckIsBinding().IsBinding(LogingSession.id);
            if (!returnFlag)
            {
                return Response.Fail("未绑定二维码", 28);
            }
            // A missing messageId becomes Guid.Empty and is still passed on. The business layer
            // decides the outcome, which is reported as success or 500.
            Guid messageId = string.IsNullOrEmpty(GetParameters("messageId")) ? Guid.Empty : new Guid(GetParameters("messageId"));
            DeleteMessageBll bll = new DeleteMessageBll();
            bool result = bll.DeleteMessage(messageId, LogingSession.id);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
