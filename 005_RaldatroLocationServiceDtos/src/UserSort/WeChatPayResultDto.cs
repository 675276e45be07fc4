namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 微信返回签名参数和订单id
    /// </summary>
    public class WeChatPayResultDto
    {
        /// <summary>
        /// 签名参数
        /// </summary>
        public PaymentsSignDto payment { set; get; }

        /// <summary>
        /// 订单id
        /// </summary>
        public string orderId { set; get; }
    }
}
