/*
 * Polls the RechargeFail table for the given WeChat order id. It returns false as soon as a record
 * is found. It returns true if no record has appeared after two lookups. True therefore means "no
 * failure recorded in about four seconds" rather than a confirmed success.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Payments;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System.Threading;
namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取充值流水中的记录
    /// </summary>
    public class GetRechargeStateBll
    {
        /// <param name="orderId"></param>
        /// <returns>true:成功, false:失败</returns>
        public bool GetRechargeState(string orderId)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<RechargeFail, Guid> rechargeFailRepository = factory.CreateRechargeFail();
            int flag = 0; //判断充值是否成功  非0为失败 0为进行中
            bool flag2 = true;
            int second = 0;
            // flag is never changed, so the loop ends only through one of the breaks.
            while (flag == 0)
            {
                second++;
                RechargeFail query = rechargeFailRepository.Query().FirstOrDefault(c => c.WeChatOrderId == orderId);
                // A failure record makes the method return false at once.
                if (query != null)
                {                    
                    flag2 = false;
                    break;
                }
                else
                {
                    // Each miss waits 2000 ms before the next lookup.
                    Thread.Sleep(2000);
                }
                // This runs after the sleep. Trace: first pass, second=1, miss, sleep. Second
                // pass, second=2, miss, sleep, break. That is two lookups and about four seconds
                // of waiting.
                if (second == 2)
                {
                    break;
                }
            }

            return flag2;
        }
    }
}
