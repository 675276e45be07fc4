/*
 * Event data for devices removed from one user sort. Datas maps each MacId to a Guid, and SortId
 * names the sort. The list handler uses only the MacId keys and SortId.
 */
using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 删除设备事件
    /// </summary>
    public class DeleteDeviceEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DeleteDeviceEvent()
        {
            // Datas starts empty, so handlers can enumerate it without a null check. An empty
            // dictionary leads the list handler to queue no removals.
            Datas = new Dictionary<string, Guid>();
        }
        /// <summary>
        /// key为MacId，值为Id，删除的设备数据
        /// </summary>
        public Dictionary<string, Guid> Datas { get; set; }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
    }
}
