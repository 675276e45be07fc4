using System;
using System.ComponentModel.DataAnnotations;

namespace DBAccess.Entity
{
    /// <summary>
    /// Current state of a vehicle's hardware
    /// </summary>
    public class carHardWareState
    {
        [Key] public string macid { get; set; }
        public string CurCode { get; set; }
    }
}
