/*
 * Credits a paid bill to the coin system and waits for the resulting order to settle. AddCoin
 * opens a recharge order and polls its state until it stops changing; a cancelled order leads to
 * AddRechargeFail, which writes a failure record through the repository factory and commits it.
 */
using System;

using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.GpsModel.Payments;
using Raldatro.FastTransaction.DataDefinition;
using System.Threading;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.GpsBasicsBll.Recharge
{
  public  class RechargeCoin
    {
        public void AddCoin(Raldatro.GpsModel.Payments.PaymentsBill paymentsBill)
        {
            var coinSystem = new CoinSystem();
            // Recharge returns the order id that the loop below polls; the bill's TotalFee is
            // passed as an unsigned amount and its Id serves as the reference.
            var orderId = coinSystem.Recharge(paymentsBill.UserId, (uint)paymentsBill.TotalFee, paymentsBill.Id, "充值");
            // se is the stop flag: 0 keeps polling, and 1 ends the loop once Commit, Cancel or
            // Failed is seen.
            int se=0;
            int polls = 0;
            // Polls every two seconds while the order stays in Create, for at most 30 polls
            // (about a minute), so the caller is not blocked by an order that never settles.
            while (se == 0 && ++polls <= 30)
            {
                var orderState = coinSystem.GetOrderState(orderId).ToEnum<OrderState>();

                switch (orderState)
                {
                    case OrderState.Create:
                        se = 0;
                        break;
                    case OrderState.Commit:
                        se = 1;
                        break;
                    case OrderState.Cancel:
                        se = 1;
                        // Only a cancelled order is recorded as a failure, and the bill Id is
                        // stored as the WeChat order id.
                        AddRechargeFail(paymentsBill.Id, paymentsBill.AccounOfId, paymentsBill.UserId, paymentsBill.TotalFee);
                        break;
                    case OrderState.Failed:
                        se = 1;
                        break;
                } 
                Logger.DebugFormat("充值状态{0}", orderState.ToString());
                // The sleep follows every poll, including the one that saw a final state, so even
                // a settled order costs one more 2-second wait.
                Thread.Sleep(2000);
            }
        }
        public void AddRechargeFail(string wechatOrderId, Guid accounOfId, Guid userId, int totalFee)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoRechargeFail = repFactory.CreateRechargeFail();
            var rechargeFail = new RechargeFail
            {
                AccounOfId = accounOfId,
                UserId = userId,
                TotalFee = totalFee,
                WeChatOrderId = wechatOrderId,
                BillType = BillType.Recharge
            };
            repoRechargeFail.Insert(rechargeFail);
            repFactory.GetUnitOfWork().Commit();
        }
    }
}
