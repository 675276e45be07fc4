using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.TwoCharge
{
    /// <summary>
    /// 添加设置设备维护里程进度表
    /// </summary>
    public class AddMaintainEvent:EventData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Unix时间戳
        /// </summary>
        public Int64 Score { get; set; }
    }
}
