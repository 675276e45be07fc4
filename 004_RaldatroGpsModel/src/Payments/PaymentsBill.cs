using System;

namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 支付账单，按订单号存储
    /// </summary>
    public class PaymentsBill
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 付款用户
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 所属账户
        /// </summary>
        public Guid AccounOfId { get; set; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public string Attach { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public CommodityTypeEnum CommodityType { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 支付终端
        /// </summary>
        public TerminalTypeEnum TerminalType { get; set; }
        /// <summary>
        /// 金额(分)
        /// </summary>
        public int TotalFee { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public TradeType TradeState { get; set; }
        /// <summary>
        /// 下单时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 支付完成时间(UTC)
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
