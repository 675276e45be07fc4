using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Service outlet of a user
    /// </summary>
    public class networkList
    {
        public int id { get; set; }
        public string networkName { get; set; }
        public double? lat { get; set; }
        public double? lng { get; set; }
        public int SortID { get; set; }
        public int? radius { get; set; }
        public DateTime? addTime { get; set; }
        public int? networkType { get; set; }
    }
}
