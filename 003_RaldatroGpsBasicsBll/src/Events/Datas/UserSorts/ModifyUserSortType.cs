using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.UserSorts
{
    /// <summary>
    /// 修改用户类型事件
    /// </summary>
    public class ModifyUserSortType : EventData
    {
        /// <summary>
        /// 用户分类Id
        /// </summary>
        public Guid UserSortId { get; set; }
        /// <summary>
        /// 原类型
        /// </summary>
        public int SourceType { get; set; }
        /// <summary>
        /// 目标类型
        /// </summary>
        public int TargetType { get; set; }
    }
}
