using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 油耗
    /// </summary>
    public class GpsFuelOil
    {

        /// <summary>
        /// 设备Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 油耗数据
        /// </summary>
        public List<FuelOil> Data { get; set; }
    }
}
