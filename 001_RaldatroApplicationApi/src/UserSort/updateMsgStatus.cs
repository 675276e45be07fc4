/*
 * Updates one message's status for a receiver through UpdateMsgStatusBll.UpDataMsgInfo, parsing
 * message_id as an int and receive_id as a Guid.
 */
using System;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 更改消息状态
    /// </summary>
    [VerifyAuth(true)]
    public class updateMsgStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.updateMsgStatus; }
        }
        protected override object HandleRequest()
        {
            int msgId = int.Parse(this.GetParameters("message_id"));
            Guid custid = new Guid(this.GetParameters("receive_id"));

            UpdateMsgStatusBll msg = new UpdateMsgStatusBll();

            // The result is returned as a bare anonymous object rather than through Response, so
            // the property name "sucess" is part of the output shape.
            return new { sucess = msg.UpDataMsgInfo(msgId, custid) };
        }
    }
}
