using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// How an alarm notice was handled
    /// </summary>
    public class s4NoticeHandleLog
    {
        public int id { get; set; }
        public string macid { get; set; }
        public string respname { get; set; }
        public string worker { get; set; }
        public string branch { get; set; }
        public int? ntype { get; set; }
        public string notea { get; set; }
        public DateTime? updatetime { get; set; }
    }
}
