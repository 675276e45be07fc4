namespace Raldatro.OpenApi.WeiXin.Extended.Data
{
    /// <summary>
    /// 统一下单请求参数
    /// </summary>
    public class UnifiedorderParam
    {
        public string appid { get; set; }
        public string mch_id { get; set; }
        public string nonce_str { get; set; }
        public string sign { get; set; }
        public string body { get; set; }
        public string attach { get; set; }
        public string out_trade_no { get; set; }
        /// <summary>金额，单位分</summary>
        public int total_fee { get; set; }
        public string spbill_create_ip { get; set; }
        /// <summary>yyyyMMddHHmmss</summary>
        public string time_expire { get; set; }
        public string notify_url { get; set; }
        /// <summary>JSAPI、NATIVE、APP</summary>
        public string trade_type { get; set; }
        public string product_id { get; set; }
        public string openid { get; set; }
    }

    /// <summary>
    /// 统一下单返回结果
    /// </summary>
    public class UnifiedorderReturn
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string appid { get; set; }
        public string mch_id { get; set; }
        public string nonce_str { get; set; }
        public string sign { get; set; }
        public string result_code { get; set; }
        public string err_code { get; set; }
        public string err_code_des { get; set; }
        public string trade_type { get; set; }
        public string prepay_id { get; set; }
        public string code_url { get; set; }
    }
}
