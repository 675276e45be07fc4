using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_MonitorGroup: 监控组数据模型
    /// </summary>		
    public class GpsMonitorGroup
    {
        /// <summary>
        /// ID		
        /// </summary>		
        public Guid Id { get; set; }
        /// <summary>
        /// 顶层ID
        /// </summary>		
        public Guid SortId { get; set; }
        /// <summary>
        /// 组名
        /// </summary>		
        public string Group_Name { get; set; }
    }
}
