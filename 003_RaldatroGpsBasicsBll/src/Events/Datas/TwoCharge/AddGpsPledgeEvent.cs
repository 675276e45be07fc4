using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.TwoCharge
{

    /// <summary>
    /// 添加押金
    /// </summary>
    public class AddGpsPledgeEvent : EventData
    {
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 押金Id
        /// </summary>
        public Guid GpsPledgeId { get; set; }
    }
}
