/*
 * Returns node information for the user given by userid. The request's product_type and the
 * caller's session id are passed to the business layer along with it.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UnReadMsg;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取用户节点信息
    /// </summary>
    [VerifyAuth(true)]
    public class getUserNodeInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserNodeInfo; }
        }
        protected override object HandleRequest()
        {
            Guid userid = new Guid(GetParameters("userid"));
            string product_type = GetParameters("product_type");
            GetUserNodeInfoBll numbll = new GetUserNodeInfoBll();
            // The session id travels alongside the target id, so the result can depend on who asks
            // as well as on whom.
            return numbll.GetUserNode(userid, LogingSession.id, product_type);
        }
    }
}
