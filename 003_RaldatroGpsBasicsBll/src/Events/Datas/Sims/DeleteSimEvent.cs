using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Sims
{
    /// <summary>
    /// 删除SIM卡事件
    /// </summary>
    public class DeleteSimEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DeleteSimEvent()
        {
            // The list starts empty, never null. It holds plain SIM ids, and nothing prevents
            // duplicates.
            Datas = new List<string>();
        }
        /// <summary>
        /// SimId数据
        /// </summary>
        public List<string> Datas { get; set; }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
    }
}
