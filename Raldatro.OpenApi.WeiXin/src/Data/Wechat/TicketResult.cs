using System;

namespace Raldatro.OpenApi.WeiXin.Data.Wechat
{
    /// <summary>
    /// 获取 jsapi_ticket 的结果
    /// </summary>
    public class TicketResult
    {
        public string ticket { get; set; }

        /// <summary>有效秒数</summary>
        public int expires_in { get; set; }

        public DateTime RefreshTime { get; set; }
    }
}
