/*
 * Retries a recorded failed recharge. It loads the fail record by id, submits a recharge for that
 * record's user and amount to the coin system, then polls the order state every two seconds until
 * the order settles or the poll limit runs out. Only a successful order removes the fail record,
 * through DeleteRechargeFail, which deletes it and commits in its own unit of work. A missing
 * record, an unsettled or failed order, and any exception all give false.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Payments;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.GpsBasicsBll.CoinSyatems;
using System.Threading;
using Raldatro.Framework.Log;
using Raldatro.FastTransaction.DataDefinition;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 人工充值
    /// </summary>
    public class ArtificialRechargeBll
    {

        public bool ArtificialRecharge(Guid id, ref string errorInfo)
        {
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var q = factory.CreateRechargeFail();
                // A missing fail record gives false before anything is sent to the coin system.
                var data = q.Query().FirstOrDefault(c => c.Id == id);
                if (data == null)
                {
                    return false;
                }

                string descriptionstr = "";
                string RechargeStystemType = "";

                // Only RechageCoin bills get the plain recharge text; every other bill type is
                // described as a cloud coin recharge.
                if (data.BillType == BillType.RechageCoin)
                {
                    descriptionstr = "充值";
                    RechargeStystemType = "RechargeSystemId";
                }
                else
                {
                    descriptionstr = "云币充值";
                    RechargeStystemType = "CloudCoinRechargeSystemId";
                }

                CoinSystem coinSystem = new CoinSystem();
                // The WeChat order id goes along with the user and amount, and the returned order
                // id is what each poll below queries.
                string orderID = coinSystem.Recharge(data.UserId, (uint)data.TotalFee, data.WeChatOrderId, descriptionstr);

                int orderStatus = 0;//订单最终状态标志
                int polls = 0;

                //根据订单状态查询返回，判断处理
                // The wait ends after 30 polls, about a minute; an order still unsettled then
                // gives false and keeps its fail record.
                while (orderStatus == 0 && ++polls <= 30)
                {
                    OrderState getorderState = Raldatro.LocationService.Infrastructure.Extend.ToEnum<OrderState>(coinSystem.GetOrderState(orderID));
                    Logger.DebugFormat("充值状态[{0}]", getorderState.ToString());
                    // orderStatus 0 keeps polling, 1 means success and 2 means failure; any
                    // nonzero value ends the loop.
                    switch (getorderState)
                    {
                        case OrderState.Order_Submmit://订单已提交
                            orderStatus = 0;
                            break;
                        case OrderState.Order_Success://订单交易完成
                            orderStatus = 1;
                            break;
                        // An order still in progress is polled again, like a submitted one.
                        case OrderState.Order_Processing://进行中，品目订单操作还在进行
                            orderStatus = 0;
                            break;
                        case OrderState.Order_Error://出错
                            orderStatus = 2;
                            break;
                        // Any other state, such as a cancelled order, ends the wait as a failure.
                        default:
                            orderStatus = 2;
                            break;
                    }
                    // The pause also runs after the poll that settles the order, so even an
                    // immediate success holds the thread about two seconds.
                    Thread.Sleep(2000);
                }
                errorInfo = errorInfo.ToString();
                if (orderStatus == 1)
                {
                    //充值成功   
                    DeleteRechargeFail(data);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the coin system, the state conversion or the delete commit all
                // land here and are reported as false.
                Logger.Error(e.Message, e);
                return false;
            }

        }

        /// <summary>
        /// 删除失败记录
        /// </summary>
        /// <param name="rechargeFail"></param>
        public void DeleteRechargeFail(RechargeFail rechargeFail)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var q = factory.CreateRechargeFail();

            q.Delete(rechargeFail);
            // The delete only takes effect at this commit, and the commit's return value is
            // dropped, so callers get no count.
            factory.GetUnitOfWork().Commit();
        }
    }
}
