using System;

namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// 多边形坐标
    /// </summary>
    [Obsolete("过期不在使用")]
    public class GpsPoint
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public float Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public float Lng { get; set; }
    }
}
