/*
 * A voltage view: the current reading and its time, plus a history of Time and Voltage pairs. The
 * constructor sets both numbers to 0 and the history to an empty list, so an untouched instance
 * reads as voltage 0 at time 0.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class VoltageListKBDto
    {
        public VoltageListKBDto()
        {
            CurrentVoltage = 0;
            UpdateTime = 0;
            VoltageHistory = new List<VoltageListKB>();
        }
        /// <summary>
        /// 当前电压
        /// </summary>
        public double CurrentVoltage { set; get; }
        /// <summary>
        /// 发生时间
        /// </summary>
        public long UpdateTime { set; get; }
        public List<VoltageListKB> VoltageHistory { set; get; }
    }
    /// <summary>
    /// 电压记录
    /// </summary>
    public class VoltageListKB
    {
        public long Time { set; get; }
        public double Voltage { set; get; }
    }
}
