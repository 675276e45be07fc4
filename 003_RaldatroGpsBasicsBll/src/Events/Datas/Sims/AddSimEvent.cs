using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.Sims
{
    /// <summary>
    /// 添加SIM卡事件
    /// </summary>
    public class AddSimEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddSimEvent()
        {
            // Datas always starts as an empty dictionary. The keys are SIM ids, so each SIM
            // appears at most once, and the item repeats that id.
            Datas = new Dictionary<string, AddSimItem>();
        }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 添加的SIM卡数据，key为SimId，值为AddSimItem对象
        /// </summary>
        public Dictionary<string, AddSimItem> Datas { get; set; }
    }
    /// <summary>
    /// 添加SIM卡项
    /// </summary>
    public class AddSimItem
    {
        /// <summary>
        /// SIM卡ID
        /// </summary>
        public string SimId { get; set; }
        /// <summary>
        /// ICCID
        /// </summary>
        public string ICCID { get; set; }
    }
}
