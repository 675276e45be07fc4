using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 温度
    /// </summary>
    public class GpsTemp
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public List<TempData> Data { get; set; }
    }
}
