using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Partner company (insurer, ...) of a 4S dealer
    /// </summary>
    public class s4OtherCompany
    {
        public int id { get; set; }
        public string comp_name { get; set; }
        public string linktel { get; set; }
        public string addr { get; set; }
        public double? lat { get; set; }
        public double? lon { get; set; }
        public int? classify { get; set; }
        public string notea { get; set; }
        public int? uid { get; set; }
    }
}
