using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Monitor:请在此添加类的描述
    /// </summary>		
    public class GpsMonitor
    {
        /// <summary>
        /// 设备唯一编号		
        /// </summary>		
        public string Id { get; set; }
        /// <summary>
        /// 总计在线时长（单位：分钟）		
        /// </summary>		
        public int TotalTime { get; set; }
        /// <summary>
        /// 上线时间		
        /// </summary>		
        public DateTime StartTime { get; set; }
    }
}
