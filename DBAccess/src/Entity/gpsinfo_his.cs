using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Position history row
    /// </summary>
    public class gpsinfo_his
    {
        public DateTime gpstime { get; set; }
        public double? lat { get; set; }
        public double? lon { get; set; }
        public double? speed { get; set; }
        public double? mil { get; set; }
    }
}
