using System;

namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 下单时缓存的订单信息，按订单号存于 Redis
    /// </summary>
    public class PaymentsInfo
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 下单用户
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
        /// 套餐Id
        /// </summary>
        public string PackageId { get; set; }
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
        /// 应用名
        /// </summary>
        public string AppName { get; set; }
    }
}
