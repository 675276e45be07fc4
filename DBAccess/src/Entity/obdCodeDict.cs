using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// OBD fault code
    /// </summary>
    public class obdCodeDict
    {
        public int id { get; set; }
        public int? obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
        public string obddescription_en { get; set; }
    }
}
