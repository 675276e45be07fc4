using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 修改用户到期时间事件
    /// </summary>
    public class ModifyUserExpirationEvent : EventData
    {
        /// <summary>
        /// 唯一id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime Time { get; set; }
    }
    /// <summary>
    /// 修改用户到期时间列表事件
    /// </summary>
    public class ModifyUserExpirationsEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModifyUserExpirationsEvent()
        {
            // The list starts empty, never null. Entries are kept in the order they were added,
            // and duplicates are allowed.
            Datas = new List<ModifyUserExpirationEvent>();
        }
        /// <summary>
        /// 数据
        /// </summary>
        public List<ModifyUserExpirationEvent> Datas { get; set; }
    }
}
