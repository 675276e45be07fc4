using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Maintenance accepted for a vehicle
    /// </summary>
    public class s4MantanceHis
    {
        public int id { get; set; }
        public int? respname { get; set; }
        public string worker { get; set; }
        public string branch { get; set; }
        public string ntype { get; set; }
        public string notea { get; set; }
        public DateTime? updatetime { get; set; }
    }
}
