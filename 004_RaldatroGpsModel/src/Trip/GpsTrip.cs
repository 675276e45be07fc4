using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Trip
{
    /// <summary>
    /// 行程记录
    /// </summary>
    public class GpsTrip
    {
        /// <summary>
        /// ExtData 默认为空
        /// </summary>
        public GpsTrip()
        {
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string macid { get; set; }
        /// <summary>
        /// 开始时间(UTC)
        /// </summary>
        public DateTime btime { get; set; }
        /// <summary>
        /// 结束时间(UTC)
        /// </summary>
        public DateTime etime { get; set; }
        /// <summary>
        /// 里程
        /// </summary>
        public double? distance { get; set; }
        /// <summary>
        /// 平均速度
        /// </summary>
        public double? speed { get; set; }
        /// <summary>
        /// 最大速度
        /// </summary>
        public double? maxspeed { get; set; }
        /// <summary>
        /// 刹车次数
        /// </summary>
        public int? brakeTimes { get; set; }
        /// <summary>
        /// 急刹车次数
        /// </summary>
        public int? emergencyBrakeTimes { get; set; }
        /// <summary>
        /// 加速次数
        /// </summary>
        public int? speedupTimes { get; set; }
        /// <summary>
        /// 急加速次数
        /// </summary>
        public int? emergencySpeedupTimes { get; set; }
        /// <summary>
        /// 总油耗
        /// </summary>
        public double? totalfuelUsed { get; set; }
        /// <summary>
        /// 百公里油耗
        /// </summary>
        public double? fuelHKM { get; set; }
        /// <summary>
        /// 最大发动机转速
        /// </summary>
        public int? maxEngRPM { get; set; }
        /// <summary>
        /// 超时驾驶分钟数
        /// </summary>
        public int? overtimeDriverMinutes { get; set; }
        /// <summary>
        /// 电压
        /// </summary>
        public double? powerv { get; set; }
        /// <summary>
        /// 最高水温
        /// </summary>
        public int? maxTempc { get; set; }
        /// <summary>
        /// 超速总秒数
        /// </summary>
        public string totalSpeedoverSeconds { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 扩展工况数据
        /// </summary>
        public object ExtendedData { get; set; }
    }
}
