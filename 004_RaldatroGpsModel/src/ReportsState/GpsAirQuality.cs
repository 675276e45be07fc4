using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 空气质量
    /// </summary>
    public class GpsAirQuality
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public List<AirQualityData> Data { get; set; }
    }
}
