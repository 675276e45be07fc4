using System;

namespace Raldatro.CardManager.RemoteService.Data
{
    /// <summary>
    /// 平台返回的一张卡的数据
    /// </summary>
    public class CardData
    {
        /// <summary>卡号(MSISDN)</summary>
        public string SimId { get; set; }
        public string IccId { get; set; }
        /// <summary>激活时间</summary>
        public DateTime? ActivedTime { get; set; }
        /// <summary>到期时间</summary>
        public DateTime? ExpiredDate { get; set; }
        /// <summary>余额(元)</summary>
        public decimal? Balance { get; set; }
        /// <summary>剩余流量(MB)</summary>
        public decimal Traffic { get; set; }
        /// <summary>是否停机</summary>
        public bool RunState { get; set; }
    }

    /// <summary>
    /// 短信的回复；IsStateReport 为真时 Content 是状态报告
    /// </summary>
    public class SmsReply
    {
        public string Content { get; set; }
        public bool IsStateReport { get; set; }
    }
}
