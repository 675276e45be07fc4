using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.UserSorts
{
    /// <summary>
    /// 删除用户分类事件
    /// </summary>
    public class DeleteGpsUserSortEvent : EventData
    {
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public int UserType { get; set; }
        /// <summary>
        /// 用户父Id
        /// </summary>
        public Guid SourceId { get; set; }
    }
}
