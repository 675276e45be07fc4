using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Units: totalfuelUsed in litres, distance in km, maxspeed in km/h, totalSpeedoverSeconds in
    /// seconds. fuelHKM, speed, maxspeed, totalSpeedoverSeconds and strokeTime are strings, so they
    /// arrive formatted and need parsing for math. btime and etime are DateTime values with no time
    /// zone stated.
    /// </summary>
    public class GetStrokeDto
    {
        /// <summary>
        /// 总油耗 升
        /// </summary>
        public double totalfuelUsed { set; get; }
        /// <summary>
        /// 总里程 Km
        /// </summary>
        public double distance { set; get; }
        /// <summary>
        /// 平均油耗
        /// </summary>
        public string fuelHKM { set; get; }
        /// <summary>
        /// 总超速时间 s
        /// </summary>
        public string totalSpeedoverSeconds { set; get; }
        /// <summary>
        /// 最大速度 Kmh
        /// </summary>
        public string maxspeed { set; get; }
        /// <summary>
        /// 刹车次数
        /// </summary>
        public int brakeTimes { set; get; }
        /// <summary>
        /// 急刹车次数
        /// </summary>
        public int emergencyBrakeTimes { set; get; }
        /// <summary>
        /// 加速次数
        /// </summary>
        public int speedupTimes { set; get; }
        /// <summary>
        /// 急加速次数
        /// </summary>
        public int emergencySpeedupTimes { set; get; }
        /// <summary>
        /// 平均速度
        /// </summary>
        public string speed { set; get; }
        /// <summary>
        /// 最大温度
        /// </summary>
        public int maxTempc { set; get; }
        /// <summary>
        /// 行程开始时间
        /// </summary>
        public DateTime btime { set; get; }
        /// <summary>
        /// 行程结束时间
        /// </summary>
        public DateTime etime { set; get; }
        /// <summary>
        /// 行程时长
        /// </summary>
        public string strokeTime { set; get; }
        /// <summary>
        /// 油耗百分比
        /// </summary>
        public double fraction { set; get; }

        /// <summary>
        /// jsType has no comment, and its codes are not defined here.
        /// </summary>
        public int jsType { set; get; }
    }
}
