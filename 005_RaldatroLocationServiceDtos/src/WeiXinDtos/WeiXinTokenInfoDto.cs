using System;
using Raldatro.GpsModel.WeiXin;

namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// Every field is settable, so an instance carries the app secret, token, AES key and signing
    /// key as plain text. Mch_id must hold the merchant id or verification fails.
    /// </summary>
    public class WeiXinTokenInfoDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 微信公众平台的  AppSecret
        /// </summary>
        public string AppSecret { get; set; }

        /// <summary>
        ///微信公众平台的   Token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 公众号类型(正式公众号,或者测试公众号)
        /// </summary>
        public TokenTypeEnum TokenType { get; set; }

        /// <summary>
        ///微信公众平台的     EncodingAESKey
        /// </summary>
        public string EncodingAESKey { get; set; }

        /// <summary>
        /// 所归属单位
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 所属账户的ID
        /// </summary>
        public string UserId { set; get; }
        /// <summary>
        /// 所属账户名称
        /// </summary>
        public string UserName { set; get; }
        /// <summary>
        /// jsapisign生成签名时需要用到的key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 微信支付参数 给这的商家ID
        /// </summary>
        /// 不要瞎填  填错了会有严重bug  意思是这一条数据必须存商家ID 这样才会验证通过
        public string Mch_id { get; set; }
        /// <summary>
        /// 微信公众号类型
        /// </summary>
        public WeChatPublicTtypeEnum WeChatPublicTtype { get; set; }
    }
}
