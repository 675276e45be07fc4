using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// App offered to the users
    /// </summary>
    public class newAppCollection
    {
        public int id { get; set; }
        public string describe_en { get; set; }
        public string describe_cn { get; set; }
        public string logoURL { get; set; }
        public string serverURL { get; set; }
        public string serverPrefix { get; set; }
    }
}
