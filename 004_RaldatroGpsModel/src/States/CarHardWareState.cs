using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 车机(OBD)当前状态，按 Macid 存于 Redis
    /// </summary>
    public class CarHardWareState
    {
        /// <summary>
        /// PId 与扩展数据默认为空
        /// </summary>
        public CarHardWareState()
        {
            PId = new PIdData();
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 状态时间(UTC)
        /// </summary>
        public DateTime StateTime { get; set; }
        /// <summary>
        /// 当前故障码，逗号分隔
        /// </summary>
        public string CurCode { get; set; }
        /// <summary>
        /// 故障码时间(UTC)
        /// </summary>
        public DateTime CurCodeTime { get; set; }
        /// <summary>
        /// OBD数据流
        /// </summary>
        public PIdData PId { get; set; }
        /// <summary>
        /// 胎压数据
        /// </summary>
        public TireInfo TireInfo { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
