/*
 * Checks the recharge status of an order id through GetRechargeStatusBll. True gives success with
 * no payload and false gives code 500, so the client sees the status only as success or failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获取充值状态微信使用
    /// </summary
    [VerifyAuth(true)]
    public class GetRechargeStatus : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetRechargeStatus; } }
        protected override object HandleRequest()
        {
            string orderId = GetParameters("orderId");
            GetRechargeStatusBll bll = new GetRechargeStatusBll();
            bool result = bll.GetRechargeStatus(orderId);
            if (result)
                return Response.Success("");
            return Response.Fail("", 500);

        }
    }
}
