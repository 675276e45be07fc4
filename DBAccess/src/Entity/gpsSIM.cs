using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// SIM card by IMSI
    /// </summary>
    public class gpsSIM
    {
        public int id { get; set; }
        public string IMSI { get; set; }
        public string SIM { get; set; }
    }
}
