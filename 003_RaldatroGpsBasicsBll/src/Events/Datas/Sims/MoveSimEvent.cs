using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Sims
{
    /// <summary>
    /// 移动SIM卡事件
    /// </summary>
    public class MoveSimEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MoveSimEvent()
        {
            // The keys are SIM ids. Each item records its own source group, while every SIM in the
            // event moves to the single MoveToId.
            Datas = new Dictionary<string, MoveSimItem>();
        }
        /// <summary>
        /// 移至Id
        /// </summary>
        public Guid MoveToId { get; set; }
        /// <summary>
        /// 移到的SIM卡信息，key为SimId，value为MoveSimItem对象
        /// </summary>
        public Dictionary<string, MoveSimItem> Datas { get; set; }
    }
    /// <summary>
    /// 移动SIM卡的信息项
    /// </summary>
    public class MoveSimItem
    {
        /// <summary>
        /// 移动SIM卡的原Id
        /// </summary>
        public Guid SourceId { get; set; }
        /// <summary>
        /// 移动SIM卡的SimId
        /// </summary>
        public string SimId { get; set; }
    }
}
