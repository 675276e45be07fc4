using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Car wash or waxing used by a vehicle
    /// </summary>
    public class gpsSzccbRecord
    {
        public int id { get; set; }
        public string macid { get; set; }
        public int? type { get; set; }
        public DateTime? addtime { get; set; }
        public string username { get; set; }
        public string describe { get; set; }
    }
}
