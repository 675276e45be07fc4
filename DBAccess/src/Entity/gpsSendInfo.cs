using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Message sent to a user
    /// </summary>
    public class gpsSendInfo
    {
        public int id { get; set; }
    }
}
