/*
 * Sends a command to the card with the given SIM number through SendMessageBll.SendMessageSim,
 * returning { id } on success or a 500 failure on false.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 下发SIM卡指令（新）
    /// </summary>
    [VerifyAuth(false)]
    public class SendMessageSim : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.SendMessageSim; } }

        protected override object HandleRequest()
        {
            // The BLL sets messageId through ref; on failure its value is not returned.
            Guid messageId = Guid.Empty;
            var sim = GetParameters("sim");
            var content = GetParameters("content");

            bool status = new SendMessageBll().SendMessageSim(content, sim, ref messageId);

            if (status)
                return Response.Success("", new { id = messageId });
            else
                return Response.Fail("", 500);
        }
    }
}
