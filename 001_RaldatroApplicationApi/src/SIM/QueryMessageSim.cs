/*
 * Fetches the replies to a command message by SIM number, content and messageId through
 * QueryMessageBll.QueryMessageSIm, or returns a 500 failure on a null result.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 指令消息回复(新)
    /// </summary>
    [VerifyAuth(false)]
    public class QueryMessageSim : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.QueryMessageSim; } }

        protected override object HandleRequest()
        {
            var sim = GetParameters("sim");
            string content = GetParameters("content");
            // new Guid throws on a missing or malformed messageId.
            Guid messageId = new Guid(GetParameters("messageId"));
            // The constant 8 sits where QueryMessage passes LogingSession.timeZone, so no session
            // value is read here.
            var messageList = new QueryMessageBll().QueryMessageSIm(sim, content, messageId, 8);
            if (messageList != null)
                return Response.Success("", messageList);
            else
                return Response.Fail("", 500);
        }
    }
}
