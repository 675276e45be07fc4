namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// RemnantLife is a string while the voltages and ServiceTime are doubles, so it may hold text
    /// that is not a number.
    /// </summary>
    public class GetPowerVAndBetteryVDto
    {
        /// <summary>
        /// 电源电压
        /// </summary>
        public double PowerV { set; get; }
        /// <summary>
        /// 设备运行时长
        /// </summary>
        public double ServiceTime { set; get; }
        /// <summary>
        /// 设备剩余里程
        /// </summary>
        public string RemnantLife { set; get; }
        /// <summary>
        /// 电池电压
        /// </summary>
        public double Bettery { set; get; }
    }
}
