/*
 * Sends a command to the SIM card with the given ICCID and returns the new message's id in a
 * success response, or a 500 failure when SendMessageBll reports false.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 下发SIM卡指令
    /// </summary>
    [VerifyAuth]
    public class SendMessage : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.SendMessage; } }

        protected override object HandleRequest()
        {
            // Starts as Guid.Empty and is filled by the BLL through ref.
            Guid messageId = Guid.Empty;
            var ICCID = GetParameters("ICCID");
            var content = GetParameters("content");

            bool status = new SendMessageBll().SendMessage(content, ICCID, ref messageId);
            if (status)
                return Response.Success("", new { id = messageId });
            else
                return Response.Fail("", 500);
        }
    }
}
