using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// Acc里程
    /// </summary>
    public class GpsAccMil
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Acc里程数据
        /// </summary>
        public List<AccMil> Data { get; set; }
    }
}
