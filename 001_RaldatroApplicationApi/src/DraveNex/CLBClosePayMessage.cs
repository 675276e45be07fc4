/*
 * Asks CLBClosePayMessageBll to act on the logged-in account and maps its boolean result to
 * success or code 500. No request parameters are read; the account comes only from
 * LogingSession.id, so a caller cannot name another account.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 关闭支付按钮的查询
    /// </summary>
    [VerifyAuth(true)]
    public class CLBClosePayMessage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBClosePayMessage; } }
        protected override object HandleRequest()
        {
            CLBClosePayMessageBll bll = new CLBClosePayMessageBll();
            bool result = bll.CLBClosePayMessage(LogingSession.id);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);

        }
    }
}
