using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Province of the traffic violation service
    /// </summary>
    public class violationProvinceList
    {
        public int id { get; set; }
        public string provinceName { get; set; }
        public string provinceCode { get; set; }
        public DateTime? addtime { get; set; }
    }
}
