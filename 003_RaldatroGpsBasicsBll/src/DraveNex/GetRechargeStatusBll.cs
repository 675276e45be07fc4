/*
 * Reports whether a recharge order appears in the recharge-failure records. It polls the
 * repository for the order id and waits 500 ms after each miss. It returns false as soon as a
 * failure row is found, and true if none shows up.
 */
using Raldatro.GpsModel.Payments;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class GetRechargeStatusBll
    {
        /// <summary>
        /// 根据订单ID查询充值转账是否失败
        /// </summary>
        /// <param name="orderId">微信订单ID</param>
        public bool GetRechargeStatus(string orderId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            
            var rechargeFail = repositoryFactory.CreateRechargeFail();
            //查询订单号
            int r = 0;//r=0为正常转账，r=1为转账失败
            bool judge = true;//判断是否为正常转账的状态，true为转账成功，false为转账失败
            int oo = 0;
            // r is never changed, so the loop exits only through one of the two breaks.
            while (r == 0)
            {
                 oo++;
                // Each pass re-queries, so a failure row written during the wait is still caught.
                var re = rechargeFail.Query().FirstOrDefault(c => c.WeChatOrderId == orderId);
                if (re!=null)
                {

                    judge = false;
                    break;
                   
                }
                else
                {
                    System.Threading.Thread.Sleep(500);
                    // Three misses end the loop. The counter reaches 3 only after the third query
                    // and its 500 ms sleep, so a clean order costs about 1.5 seconds before true
                    // is returned.
                    if(oo==3)
                    {
                        break;
                    }
                }
            }
            return judge;
            
        }



    }
}
