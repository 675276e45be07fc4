using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// Gps开启状态
    /// </summary>
    public class GpsAccStatus
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Acc状态数据
        /// </summary>
        public List<AccStatus> Data { get; set; }
    }
}
