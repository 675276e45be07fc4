using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// High and low pressure limits are in kPa and HighTem in °C. Tires is keyed by a string per
    /// tyre and is null unless set.
    /// </summary>
    public class GetTirePressureInfoDto
    {
        /// <summary>
        /// 高压 Kpa
        /// </summary>
        public double HighPressure { set; get; }
        /// <summary>
        /// 低压 Kpa
        /// </summary>
        public double LowPressure { set; get; }
        /// <summary>
        /// 高温 ℃
        /// </summary>
        public double HighTem { set; get; }
        /// <summary>
        /// 胎压对象
        /// </summary>
        public Dictionary<string,TireData> Tires { set; get; }
    }

    /// <summary>
    /// AerifyStatus: 0 normal, 1 to 2 slow leak, 3 to 101 fast leak. BtyStatus: 1 normal, 2 low.
    /// PressureStatus and TempStatus codes are not defined here.
    /// </summary>
    public class TireData
    {
        /// <summary>
        /// 胎压 Kpa
        /// </summary>
        public double Pressure { set; get; }
        /// <summary>
        /// 温度 ℃
        /// </summary>
        public double Temp { set; get; }
        /// <summary>
        /// 漏气状态:0:正常，1-2：缓漏，3-101：快漏，具体定义后续增加
        /// </summary>
        public int AerifyStatus { set; get; }
        /// <summary>
        /// 电池状态: 1为正常电量状态 2为电量低，建议充电或更换统一汽车制式电池
        /// </summary>
        public int BtyStatus { set; get; }
        /// <summary>
        /// 胎压状态
        /// </summary>
        public int PressureStatus { set; get; }
        /// <summary>
        /// 温度状态
        /// </summary>
        public int TempStatus { set; get; }
    }
}
