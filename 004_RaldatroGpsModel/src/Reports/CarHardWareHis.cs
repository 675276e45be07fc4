using System.Collections.Generic;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 车机状态历史，按天分表
    /// </summary>
    public class CarHardWareHis
    {
        /// <summary>
        /// Data 默认为空列表
        /// </summary>
        public CarHardWareHis()
        {
            Data = new List<CarHardWareData>();
        }
        /// <summary>
        /// 设备与时间段组成的键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 状态记录
        /// </summary>
        public List<CarHardWareData> Data { get; set; }
    }
}
