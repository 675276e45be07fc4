/*
 * Event data with a device key and an integer Score, which holds the mileage value to set for that
 * device.
 */
using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.TwoCharge
{
    public class SetMaintainMilEvent:EventData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 里程
        /// </summary>
        public Int32 Score { get; set; }
    }
}
