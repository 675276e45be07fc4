using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.UserSorts
{
    /// <summary>
    /// 移动用户分类事件
    /// </summary>
    public class MoveGpsUserSortEvent : EventData
    {
        /// <summary>
        /// 源Id
        /// </summary>
        public Guid SourceId { get; set; }
        /// <summary>
        /// 目标Id（SortId）
        /// </summary>
        public Guid TargetId { get; set; }
        /// <summary>
        /// 本身Id（MoveId）
        /// </summary>
        public Guid MoweId { get; set; }
    }
}
