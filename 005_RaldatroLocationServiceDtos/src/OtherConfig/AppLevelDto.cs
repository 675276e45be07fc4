using System;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Application access level (apply id, its admin account and secret key).
    /// </summary>
    public class AppLevelDto
    {
        public Guid Id { get; set; }
        public string ApplyId { get; set; }
        public string Admin { get; set; }
        public string Describe { get; set; }
        public Guid Secretkey { get; set; }
        public Guid SortId { get; set; }
        public long AddTime { get; set; }
    }
}
