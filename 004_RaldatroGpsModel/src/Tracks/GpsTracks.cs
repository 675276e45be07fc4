using System;

namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 轨迹点，按时间分表
    /// </summary>
    public class GpsTracks
    {
        /// <summary>
        /// Point 默认为空坐标，方便直接写入 coordinates
        /// </summary>
        public GpsTracks()
        {
            Point = new Position();
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 定位时间(UTC)
        /// </summary>
        public DateTime GpsTime { get; set; }
        /// <summary>
        /// 坐标(经度在前)
        /// </summary>
        public Position Point { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public double Dir { get; set; }
    }
}
