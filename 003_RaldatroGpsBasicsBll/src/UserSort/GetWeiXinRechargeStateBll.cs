/*
 * Answers whether a recharge order has been recorded by looking up its id in the payments bill
 * repository.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetWeiXinRechargeStateBll
    {
        /// <summary>
        /// 获取微信充值状态
        /// </summary>
        /// <returns></returns>
        public bool GetWeiXinRechargeState(string orderId)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreatePaymentsBill();
            var model = repo.Load(orderId);
            // Only the existence of the bill row is tested and its contents are not examined. An
            // unknown order id gives false.
            return model == null ? false : true;
        }
    }
}
