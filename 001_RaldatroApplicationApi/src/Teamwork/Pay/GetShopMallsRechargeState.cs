/*
 * Returns the recharge state of a shop-mall order. If TW_DelayBll returns null for the order, it
 * answers with Response.Fail and code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Teamwork.Pay;
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using System;

namespace Raldatro.Application.Api.Teamwork.Pay
{
    [VerifyAuth(true)]
    public class GetShopMallsRechargeState : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetShopMallsRechargeState; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException when orderId is malformed. The "n" format then
            // gives 32 hex digits with no hyphens or braces, so every accepted input form reaches
            // the lookup as the same key.
            var orderId = Guid.Parse(GetParameters("orderId")).ToString("n");
            var result = new TW_DelayBll().GetShopMallsRechargeState(orderId);
            if (result == null)
                return Response.Fail("",500);
            return Response.Success(result);
        }
    }
}
