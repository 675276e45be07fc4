using System;

namespace Raldatro.OpenApi.WeiXin.Data.Wechat
{
    /// <summary>
    /// 获取 access_token 的结果
    /// </summary>
    public class AccessTokenResult
    {
        public string access_token { get; set; }

        /// <summary>有效秒数</summary>
        public int expires_in { get; set; }

        public DateTime AccessTokenCreateTime { get; set; }
    }
}
