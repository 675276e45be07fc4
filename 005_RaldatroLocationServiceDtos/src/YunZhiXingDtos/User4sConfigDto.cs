using System;

namespace Raldatro.LocationService.Dtos.YunZhiXingDtos
{

    /// <summary>
    /// 用户4S店配置dto
    /// </summary>
    public class User4sConfigDto
    {
        /// <summary>
        /// 保养时间
        /// </summary>
        public DateTime MaintainTime { get; set; }
        /// <summary>
        /// 保险时间
        /// </summary>
        public DateTime InsuranceTime { get; set; }
        /// <summary>
        /// 保养公里数
        /// </summary>
        public double MaintainMil { get; set; }
        /// <summary>
        /// 限行时间
        /// </summary>
        public DateTime LimitedTime { get; set; }
        /// <summary>
        /// 保险提醒
        /// </summary>
        public TimeSpan insurance { get; set; }
        /// <summary>
        /// 年检提醒
        /// </summary>
        public TimeSpan annual { get; set; }
        /// <summary>
        /// 保养提醒
        /// </summary>
        public TimeSpan Mantance { get; set; }
        /// <summary>
        /// 里程提醒数
        /// </summary>
        public double mil { get; set; }
        /// <summary>
        /// 更换轮胎
        /// </summary>
        public string tireReplace { get; set; }
        /// <summary>
        /// 刹车片更换
        /// </summary>
        public string brakeReplace { get; set; }
        /// <summary>
        /// 机油更换
        /// </summary>
        public string oilReplace { get; set; }
    }
}
