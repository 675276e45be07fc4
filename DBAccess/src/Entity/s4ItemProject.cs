using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Maintenance items due at a mileage for a car model
    /// </summary>
    public class s4ItemProject
    {
        public int id { get; set; }
        public int? uName { get; set; }
        public int? carTypeID { get; set; }
        public int? mil { get; set; }
        public string items { get; set; }
    }
}
