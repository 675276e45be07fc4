using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Device of a user
    /// </summary>
    public class gpsuser
    {
        public int ID { get; set; }
        public string macid { get; set; }
        public string fullName { get; set; }
        public int? SortID { get; set; }
        public DateTime? out_time { get; set; }
    }
}
