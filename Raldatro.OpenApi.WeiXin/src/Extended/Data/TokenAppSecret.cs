namespace Raldatro.OpenApi.WeiXin.Extended.Data
{
    /// <summary>
    /// 一个公众号的密钥与商户配置
    /// </summary>
    public class TokenAppSecret
    {
        public string AppSecret { get; set; }

        /// <summary>支付密钥</summary>
        public string Key { get; set; }

        /// <summary>消息校验 Token</summary>
        public string Token { get; set; }

        public string UserId { get; set; }

        /// <summary>商户号</summary>
        public string mch_id { get; set; }
    }
}
