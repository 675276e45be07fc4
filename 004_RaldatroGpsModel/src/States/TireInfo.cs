
namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 四个轮胎的胎压数据
    /// </summary>
    public class TireInfo
    {
        /// <summary>
        /// 左前
        /// </summary>
        public Tire LeftFrontTire { get; set; }
        /// <summary>
        /// 右前
        /// </summary>
        public Tire RightFrontTire { get; set; }
        /// <summary>
        /// 左后
        /// </summary>
        public Tire LeftBackTire { get; set; }
        /// <summary>
        /// 右后
        /// </summary>
        public Tire RightBackTire { get; set; }
    }
}
