using System;

namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// A named polygon region. PolygonParam is kept as a raw string and this class does not parse
    /// it.
    /// </summary>
    public class GpsAdministrativeArea
    {
        public GpsAdministrativeArea() {
            // Each new instance gets its own Id, so callers never have to assign one before
            // saving.
            this.Id = Guid.NewGuid();
        }
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// 多边形参数
        /// </summary>
        public string PolygonParam { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
