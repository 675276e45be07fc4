using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Service booking of a vehicle
    /// </summary>
    public class gpsReservation
    {
        public int id { get; set; }
        public string macid { get; set; }
        public string linkman { get; set; }
        public string linktel { get; set; }
        public DateTime? reserveTime { get; set; }
        public string reserveType { get; set; }
        public bool? reserveStatus { get; set; }
        public Guid SortID { get; set; }
        public DateTime? submitTime { get; set; }
    }
}
