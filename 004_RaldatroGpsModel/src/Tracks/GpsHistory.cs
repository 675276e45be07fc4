using System.Collections.Generic;

namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 设备一段时间的历史轨迹点，按天分表
    /// </summary>
    public class GpsHistory
    {
        /// <summary>
        /// Data 默认为空列表
        /// </summary>
        public GpsHistory()
        {
            Data = new List<Route>();
        }
        /// <summary>
        /// 设备与时间段组成的键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 轨迹点
        /// </summary>
        public List<Route> Data { get; set; }
    }
}
