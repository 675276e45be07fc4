
namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 单个轮胎的读数
    /// </summary>
    public class Tire
    {
        /// <summary>
        /// 胎压
        /// </summary>
        public double? Pressure { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public double? Temp { get; set; }
        /// <summary>
        /// 漏气状态: 0 正常
        /// </summary>
        public int AerifyStatus { get; set; }
        /// <summary>
        /// 电池正常
        /// </summary>
        public bool? BtyStatus { get; set; }
    }
}
