using Raldatro.GpsModel.Payments;
using System;

namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// CommodityType, TerminalType and TradeState are enums here, while WeiXinUnifiedorderDto
    /// carries the first two as strings.
    /// </summary>
    public class PaymentsInfoListDto
    {
        /// <summary>
        /// Every new instance is stamped at creation, and EndTime stays DateTime.MinValue until
        /// assigned.
        /// </summary>
        public PaymentsInfoListDto()
        {
            // UtcNow is used, so the stamp is in UTC and local display has to convert it.
            this.AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 资金流水Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 经销商账户
        /// </summary>
        public string AccountOf { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public CommodityTypeEnum CommodityType { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public TerminalTypeEnum TerminalType { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public TradeType TradeState { get; set; }
        /// <summary>
        /// 生成时间    =>  1970年到现在的秒数
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 支付成功时间  =>  1970年到现在的秒数
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 总金额  =>  以 分为单位的 2273
        /// </summary>
        public int TotalFee { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public string Attach { get; set; }
    }
}
