using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.TwoCharge
{
    /// <summary>
    /// 同步里程表数据事件
    /// </summary>
   public  class SynchronousMileageEvent:EventData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 当前设备里程
        /// </summary>
        public Int32 CurrentMill { get; set; }
    }
}
