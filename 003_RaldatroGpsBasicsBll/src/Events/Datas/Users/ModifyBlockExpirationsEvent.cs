/*
 * ModifyBlockExpirationEvent is a separate type with the same Id, SortId, Macid and Time fields as
 * ModifyUserExpirationEvent. ModifyBlockExpirationsEvent carries a list of these entries as a
 * single batch event.
 */
using Raldatro.Framework.ToolKit.Event;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 修改封锁到期时间事件
    /// </summary>
    public class ModifyBlockExpirationEvent : ModifyUserExpirationEvent
    {
    }
    /// <summary>
    /// 修改封锁到期时间列表事件
    /// </summary>
    public class ModifyBlockExpirationsEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModifyBlockExpirationsEvent()
        {
            // Datas starts as an empty list so that callers can add entries straight away.
            Datas = new List<ModifyBlockExpirationEvent>();
        }
        /// <summary>
        /// 数据
        /// </summary>
        public List<ModifyBlockExpirationEvent> Datas { get; set; }
    }
}
