/*
 * Starts a mall recharge for a ware. The public overloads differ only in the pay type they pass:
 * RechargeCode uses NATIVE, Recharge without openId uses APP, and Recharge with openId uses JSAPI.
 * The first two send an empty openId. All of them go through the private Recharge, which issues
 * one signed GET.
 */
using Raldatro.LocationService.Dtos.ShopMalls;
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class ShopMallRechargeBll
    {
        /// <summary>
        /// 充值编码
        /// </summary>
        /// <returns></returns>
        public RechargeModel RechargeCode(Guid wareId, int count, Guid accountId, string userHost, string payAppId)
        {
            return Recharge(wareId, count, accountId, userHost, payAppId, PayType.NATIVE, "");
        }

        /// <summary>
        /// 公众平台支付
        /// </summary>
        /// <param name="wareId"></param>
        /// <param name="count"></param>
        /// <param name="userHost"></param>
        /// <param name="accountId"></param>
        /// <param name="payAppId"></param>
        /// <returns></returns>
        public RechargeModel Recharge(Guid wareId, int count, Guid accountId, string userHost, string payAppId)
        {
            return Recharge(wareId, count, accountId, userHost, payAppId, PayType.APP, "");
        }

        public RechargeModel Recharge(Guid wareId, int count, Guid accountId, string userHost, string payAppId, string openId)
        {
            return Recharge(wareId, count, accountId, userHost, payAppId, PayType.JSAPI, openId);
        }

        private RechargeModel Recharge(Guid wareId, int count, Guid accountId, string userHost, string payAppId, PayType payType, string openId)
        {
            var service = new RequestService();
            // appId is always Config.RechargeSystemAppId, while the caller's payAppId goes in its
            // own parameter, and payType is sent by its enum name.
            return service.GetRequestService<RechargeModel>(string.Format("/Api/Recharge/{0}?count={1}&appId={2}&accountId={3}&userHost={4}&payAppId={5}&payType={6}&openId={7}", wareId, count, Config.RechargeSystemAppId, accountId, userHost, payAppId, payType.ToString(), openId));
        }
    }
}
