using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.TwoCharge
{
    /// <summary>
    /// 删除圆形围栏事件
    /// </summary>
    public class DeleteCircularFence : EventData
    {
        /// <summary>
        /// 唯一键
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备
        /// </summary>
        public string MacId { get; set; }
    }

}
