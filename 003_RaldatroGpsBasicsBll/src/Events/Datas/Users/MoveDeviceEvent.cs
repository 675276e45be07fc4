using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 移动设备事件
    /// </summary>
    public class MoveDeviceEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MoveDeviceEvent()
        {
            // The keys are device ids, and each value also carries the same id in MacId. Devices
            // may come from different source groups but always move to the single MoveToId.
            Datas = new Dictionary<string, MoveDeviceItem>();
        }
        /// <summary>
        /// 移至Id
        /// </summary>
        public Guid MoveToId { get; set; }
        /// <summary>
        /// 移到的设备信息，key为MacId，value为MoveDeviceItem对象
        /// </summary>
        public Dictionary<string, MoveDeviceItem> Datas { get; set; }
    }
    /// <summary>
    /// 移动设备的信息项
    /// </summary>
    public class MoveDeviceItem
    {
        /// <summary>
        /// 移动设备的原Id
        /// </summary>
        public Guid SourceId { get; set; }
        /// <summary>
        /// 移动设备的MacId
        /// </summary>
        public string MacId { get; set; }
        /// <summary>
        /// 新的封锁时间
        /// </summary>
        public DateTime BlockTime { get; set; }
        /// <summary>
        /// 新的到期时间
        /// </summary>
        public DateTime OutTime { get; set; }
    }
}
