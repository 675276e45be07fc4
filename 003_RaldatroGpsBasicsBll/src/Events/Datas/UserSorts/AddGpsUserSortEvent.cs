using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.UserSorts
{
    /// <summary>
    /// 添加用户分类事件
    /// </summary>
    public class AddGpsUserSortEvent : EventData
    {
        /// <summary>
        /// 添加的Id
        /// </summary>
        public Guid AddId { get; set; }
        /// <summary>
        /// 添至Id
        /// </summary>
        public Guid TargetId { get; set; }
    }
}
