using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Message queued to a vehicle owner (SMS, WeChat, app)
    /// </summary>
    public class gpsMassesInfo
    {
        public int id { get; set; }
        public Guid SortID { get; set; }
        public string title { get; set; }
        public string context { get; set; }
        public DateTime? sendTime { get; set; }
        public string macid { get; set; }
        public string phone { get; set; }
        public int? states { get; set; }
        public int? sendCount { get; set; }
        public string infoType { get; set; }
        public int? sync { get; set; }
        public int? isWeChatPush { get; set; }
        public int? isAppPush { get; set; }
    }
}
