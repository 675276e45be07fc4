using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// User (customer) in the customer tree
    /// </summary>
    public class gpsusersort
    {
        public int id { get; set; }
        public int? ParentID { get; set; }
    }
}
