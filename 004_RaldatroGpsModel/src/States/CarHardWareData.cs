using System;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 一条车机状态记录
    /// </summary>
    public class CarHardWareData
    {
        /// <summary>
        /// PId 默认为空
        /// </summary>
        public CarHardWareData()
        {
            PId = new PIdData();
        }
        /// <summary>
        /// 状态时间(UTC)
        /// </summary>
        public DateTime StateTime { get; set; }
        /// <summary>
        /// OBD数据流
        /// </summary>
        public PIdData PId { get; set; }
    }
}
