using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 添加设备事件
    /// </summary>
    public class AddDeviceEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddDeviceEvent()
        {
            // Datas always starts as an empty dictionary, so handlers can enumerate it without a
            // null check.
            Datas = new Dictionary<string, AddDeviceItem>();
        }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime OutTime { get; set; }
        /// <summary>
        /// 设备封锁时间
        /// </summary>
        public DateTime Blockdate { get; set; }
        /// <summary>
        /// 添加的设备数据，key为MacId，值为AddDeviceItem对象
        /// </summary>
        public Dictionary<string, AddDeviceItem> Datas { get; set; }
    }
    /// <summary>
    /// 添加设备项
    /// </summary>
    public class AddDeviceItem
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string MacName { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public int MacType { get; set; }
        /// <summary>
        /// 时区
        /// </summary>
        public int TimeZone { get; set; }
    }
}
