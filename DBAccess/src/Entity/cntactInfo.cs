using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Contact text template
    /// </summary>
    public class cntactInfo
    {
        public int id { get; set; }
        public string cntactText { get; set; }
        public string uIdName { get; set; }
    }
}
