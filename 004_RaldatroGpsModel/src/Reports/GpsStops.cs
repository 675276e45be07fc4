using System.Collections.Generic;

namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 停留记录，按天分表
    /// </summary>
    public class GpsStops
    {
        /// <summary>
        /// Data 默认为空列表
        /// </summary>
        public GpsStops()
        {
            Data = new List<StopData>();
        }
        /// <summary>
        /// 设备与时间段组成的键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 停留记录
        /// </summary>
        public List<StopData> Data { get; set; }
    }
}
