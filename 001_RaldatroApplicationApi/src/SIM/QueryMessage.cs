/*
 * Fetches the replies to a command message identified by ICCID, content and messageId, with the
 * session time zone passed along. It returns a 500 failure when QueryMessageBll returns null.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 指令消息回复
    /// </summary>
    [VerifyAuth]
    public class QueryMessage : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.QueryMessage; } }

        protected override object HandleRequest()
        {
            var ICCID = GetParameters("ICCID");
            string content = GetParameters("content");
            // messageId is required: new Guid throws on a missing or malformed value before any
            // lookup.
            Guid messageId = new Guid(GetParameters("messageId"));
            var messageList = new QueryMessageBll().QueryMessage(ICCID, content, messageId, LogingSession.timeZone);
            if (messageList != null)
                return Response.Success("", messageList);
            else
                return Response.Fail("", 500);
        }
    }
}
