/*
 * Queries the mall service for an order's recharge state and for a trade's expend state. Each uses
 * one signed GET whose body is deserialized into OrderState or CallState.
 */
using Raldatro.LocationService.Dtos.ShopMalls;
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class ShopMallOrderStatBll
    {
        /// <summary>
        /// 查询商城订单充值状态
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns>充值状态</returns>
        public OrderState GetRechargeState(Guid orderId)
        {
            var service = new RequestService();
            return service.GetRequestService<OrderState>(string.Format("/Api/Order/{0}", orderId));
        }

        /// <summary>
        /// 查询商城交易状态
        /// </summary>
        /// <param name="orderId">扣费ID</param>
        /// <returns>交易状态</returns>
        public CallState GetExpendState(string orderId)
        {
            var service = new RequestService();
            // Trades are looked up by a string id, while orders are looked up by Guid.
            return service.GetRequestService<CallState>(string.Format("/Api/Trade/{0}", orderId));
        }
    }
}
