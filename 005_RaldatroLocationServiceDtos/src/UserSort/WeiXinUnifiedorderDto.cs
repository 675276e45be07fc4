namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// One order covers one macid, so a batch purchase needs one order and one QR code per device.
    /// TotalFee is in fen: 1 yuan is 100. ProductId is required only when showType is 0.
    /// </summary>
    public class WeiXinUnifiedorderDto
    {
        /// <summary>
        /// 微信用户唯一随机码
        /// </summary>
        public string openid { set; get; }
        /// <summary>
        /// 公众号唯一标示
        /// </summary>
        public string appid { set; get; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { set; get; }
        /// <summary>
        /// IMEI号（ 一个订单对应一个IMEI的充值，如果是批量购买，需传多个订单号生成多个二维码进行支付）
        /// </summary>
        public string macid { set; get; }
        /// <summary>
        /// 总价格，单位：分
        /// </summary>
        public int TotalFee { set; get; }
        public string Body { set; get; }
        /// <summary>
        /// 商品类型：（字典下的key和value）
        /// </summary>
        public string CommodityType { set; get; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string TerminalType { set; get; }
        /// <summary>
        /// 商品ID号;showType=0必填
        /// </summary>
        public string ProductId { set; get; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public string Attach { set; get; }
        /// <summary>
        /// 异步回调地址
        /// </summary>
        public string Notify_Url { set; get; }
    }
}
