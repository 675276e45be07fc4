/*
 * Order record holding buyer and account Guids, commodity, terminal, product and package
 * identifiers, state, price and text fields; only AddTime is set on construction.
 */
using System;
using Raldatro.GpsModel.Payments;

namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 掠单数据
    /// </summary>
    public class DelayPlaceOrder
    {
        public DelayPlaceOrder()
        {
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// Id is a string that stays null until the caller assigns one.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 购买人
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public Guid AccounOfId { get; set; }
        public CommodityTypeEnum CommodityType { get; set; }
        public string AppName { get; set; }

        public TerminalTypeEnum TerminalType { get; set; }
        public string ProductId { get; set; }
        public string PackageId { get; set; }
        public StateType StateType { get; set; }
        public string state { get; set; }
        public DateTime AddTime { get; set; }
        /// <summary>
        /// EndTime keeps DateTime.MinValue unless set, unlike AddTime, which the constructor sets
        /// to the current UTC time.
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public int TotalFee { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Body { get; set; }
        public string Attach { get; set; }

        
    }
}
