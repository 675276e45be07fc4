using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 访客流量
    /// </summary>
    public class GpsVisitorsFlow
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public List<VisitorsFlowData> Data { get; set; }
    }
}
