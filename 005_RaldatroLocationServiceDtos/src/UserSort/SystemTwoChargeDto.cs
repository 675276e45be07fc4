namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Open is an int switch, not a bool. AType 0 checks a balance threshold and 1 a remaining-time
    /// threshold.
    /// </summary>
    public class SystemTwoChargeDto
    {
        /// <summary>
        /// 开关
        /// </summary>
        public int Open { set; get; }
        /// <summary>
        /// 充值时间
        /// </summary>
        public int Time { set; get; }
        /// <summary>
        /// 自动充值类型0 余额低于…元 1 剩余时间低于…
        /// </summary>
        public int AType { set; get; }
    }
}
