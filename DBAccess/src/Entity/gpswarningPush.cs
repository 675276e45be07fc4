using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Alarm waiting to be pushed
    /// </summary>
    public class gpswarningPush
    {
        public int id { get; set; }
        public string macid { get; set; }
        public DateTime? addtime { get; set; }
        public DateTime? ptime { get; set; }
        public double? lat { get; set; }
        public double? lon { get; set; }
        public double? speed { get; set; }
        public bool? visited { get; set; }
        public int? classify { get; set; }
        public int? isAppPush { get; set; }
        public int? isWeChatPush { get; set; }
    }
}
