/*
 * Credits an account through CoinSystem, then stores a GiftReport for that credit, tagged with the
 * account and all of its ancestors.
 */
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBRechargeServerBll
    {

        /// <summary>
        /// 应用端充值服务
        /// </summary>
        public void RechargeRecord(GpsUserSort userSort, string describe, int money)
        {
            //给自己充值

            this.Recharge(userSort.Id, (uint)money, describe);

            //存记录
            var repFactcory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var giftRecord = repFactcory.CreateQRCodeAutoTopUp();
            List<Guid> userIdList = new List<Guid>();
            // UserIdList holds the ancestor ids from ParentPath followed by the account's own id,
            // so it names every account on the path down to this one.
            userIdList.AddRange(userSort.ParentPath);
            userIdList.Add(userSort.Id);
            var re = new GiftReport();
            re.UserId = userSort.Id;
            re.Money = money;
            re.UserIdList = userIdList;
            re.Describe = describe;
            giftRecord.Insert(re);

            // This commit covers only the GiftReport insert; the remote credit in Recharge has
            // already been sent before it.
            repFactcory.GetUnitOfWork().Commit();
        }

        public void Recharge(Guid userId, uint money,string describe)
        {
            var bll = new CoinSystem();
            // Each call sends a new 32-hex-digit order id, so two calls are two distinct orders;
            // the reply is not used.
            string re = bll.Recharge(userId, money, Guid.NewGuid().ToString("n"), describe);

        }
    }
}
