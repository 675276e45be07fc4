using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Reminder texts and SMS account of a user
    /// </summary>
    public class remindTemplate
    {
        public int id { get; set; }
        public int SortID { get; set; }
        public string annualAuditContext { get; set; }
        public string insuranceContext { get; set; }
        public string maintainContext { get; set; }
        public string infoAccount { get; set; }
        public string infoPassowrd { get; set; }
    }
}
