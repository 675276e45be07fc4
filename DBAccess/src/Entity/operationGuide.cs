using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Operation guide text of a user
    /// </summary>
    public class operationGuide
    {
        public int id { get; set; }
        public string title { get; set; }
        public string context { get; set; }
        public DateTime? addTime { get; set; }
        public Guid SortID { get; set; }
    }
}
