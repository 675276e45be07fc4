/*
 * Deletes the payment record loaded by order id and commits, returning true when the commit
 * affected at least one row; Delete receives the loaded entity as it is.
 */
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信移除支付订单
    /// </summary>
    public class WechatRemoveOrderBll
    {
        public Boolean Remove(String orderid)
        {                      
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreatePaymentsInfo();
            var query = repository.Load(orderid);
            repository.Delete(query);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
