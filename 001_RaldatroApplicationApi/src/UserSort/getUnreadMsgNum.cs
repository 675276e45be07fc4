/*
 * Returns unread message information for the logged-in user within one company or school. It picks
 * custid when present and falls back to school_id otherwise.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UnReadMsg;
using Raldatro.GpsBasicsBll.UserSort;
namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取未读消息的个数
    /// </summary>
    [VerifyAuth(true)]
    [VerifyCompanyOperation("custid")]
    public class getUnreadMsgNum : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUnreadMsgNum; }
        }

        protected override object HandleRequest()
        {
            // Any non-empty custid wins over school_id. With both empty, the fallback parses an
            // empty school_id and throws.
            Guid id = string.IsNullOrEmpty(GetParameters("custid")) ? new Guid(GetParameters("school_id")) : new Guid(GetParameters("custid"));
            GetUnreadMsgNumBll numbll = new GetUnreadMsgNumBll();
            return numbll.GetUnreadMsgInfo(LogingSession.id, id);
        }
    }
}
