using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Maintenance item name
    /// </summary>
    public class s4MantanceItem
    {
        public int id { get; set; }
        public string MantanceItem { get; set; }
    }
}
