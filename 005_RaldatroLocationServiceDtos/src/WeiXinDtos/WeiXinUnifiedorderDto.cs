using System;

namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// This is the request for a unified payment order. TotalFee is an int in fen, so 2273 means
    /// 22.73 yuan, and int caps one order at 2147483647 fen.
    /// </summary>
    public class WeiXinUnifiedorderDto
    {
        /// <summary>
        /// 支付人的Openid
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        ///微信公众号的ID
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 收款人公众号Appid
        /// </summary>
        public string SpecialPayeeAppid { get; set; }
        /// <summary>
        /// 支付用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 总金额 单位是分
        /// </summary>
        public int TotalFee { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        ///这个值只能用枚举类型CommodityTypeEnum里面的值
        /// </summary>
        public string CommodityType { get; set; }
        ///  <summary>
        /// 终端类型 只能填（JSAPI(微信JSAPI)，USAPI（微信刷卡），NATIVE（微信扫码，）,MWEB（微信H5），APP（微信APP）) 
        /// 然后相应的值也写在  Raldatro.GpsModel.Payments.TerminalTypeEnum 枚举里面
        ///  JSAPI（微信JSAPI）		=>	"JSAPI"<br></br>
        ///	USAPI（微信刷卡） =>	"USAPI"<br></br>
        ///	NATIVE（微信扫码） =>	"NATIVE"<br></br>
        ///	MWEB（微信H5） =>	"MWEB"<br></br>
        ///	APP（微信APP） =>	"APP"<br></br>
        /// </summary>
        /// 
        public string TerminalType { get; set; }
        /// <summary>
        /// 商品Id 或者对应的模块ID
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 
        ///只能填（flow（流量），buyGps（设备），Admin（后台充值），other（其他）） Raldatro.GpsModel.Payments.CommodityTypeEnum 商品类型枚举
        /// </summary>
        public string Attach { get; set; }

        /// <summary>
        /// This is the callback address passed with the order. Nothing here checks its format.
        /// </summary>
        public string Notify_Url { get; set; }
    }
}
