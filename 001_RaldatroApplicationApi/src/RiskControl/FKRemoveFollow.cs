/*
 * Removes a customer's follow of one device and then the matching authorization, both keyed by
 * custid and macid, and reports success.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.RiskControl
{
    /// <summary>
    /// 取消订阅
    /// 废弃
    /// </summary>
    [VerifyAuth]
    [VerifyDeviceOperation("macid")]
    public class FKRemoveFollow : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.FKRemoveFollow; } }

        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed custid, so nothing is removed in that
            // case.
            var custid = Guid.Parse(GetParameters("custid"));
            var macid = GetParameters("macid");
            new GpsBasicsBll.UserInfo.FollowBll().Remove(custid, macid);
            // Authorization removal runs only after the follow removal has returned.
            new AuthorizeBll().RemoveAuthorize(custid, macid);

            return Response.Success("");
        }
    }
}
