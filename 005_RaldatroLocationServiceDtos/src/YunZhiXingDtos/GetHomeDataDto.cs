namespace Raldatro.LocationService.Dtos.YunZhiXingDtos
{
    /// <summary>
    /// Fuel, price and distance are doubles, but the annual and insurance expiries are strings and
    /// the service times are longs, so each needs its own handling.
    /// </summary>
    public class GetHomeDataDto
    {
        /// <summary>
        /// Fraction is text with no unit attached.
        /// </summary>
        public string Fraction { get; set; }
        /// <summary>
        /// 平均油耗
        /// </summary>
        public double AvgFuel { get; set; }
        /// <summary>
        /// 当前油价
        /// </summary>
        public double OilPrice { get; set; }
        /// <summary>
        /// 百公里成本
        /// </summary>
        public double HundredKilometersPrice { get; set; }
        /// <summary>
        /// 年检到期时间
        /// </summary>
        public string AnnualExpiredTime { get; set; }
        /// <summary>
        /// 保险到期时间
        /// </summary>
        public string InsuranceExpiredTime { get; set; }
        /// <summary>
        /// 行驶里程
        /// </summary>
        public double TotalDistance { get; set; }
        /// <summary>
        /// 蓄电池电压
        /// </summary>
        public double BetteryV { get; set; }
        /// <summary>
        /// ExpirationTime is a long, unlike the two string expiry dates above.
        /// </summary>
        public long ExpirationTime { get; set; }
        /// <summary>
        /// 服务到期时间
        /// </summary>
        public long ServiceTime { get; set; }
    }
}
