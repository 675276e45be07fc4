using System;
using System.ComponentModel.DataAnnotations;

namespace DBAccess.Entity
{
    /// <summary>
    /// Car brand
    /// </summary>
    public class Brand
    {
        [Key] public int bid { get; set; }
        public string bname { get; set; }
    }
}
