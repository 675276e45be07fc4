namespace Raldatro.LocationService.Dtos.BetteryVConfig
{
    /// <summary>
    /// Maps a raw reading to an actual battery voltage.
    /// </summary>
    public class BetteryVConfigDto 
    {
        
        /// <summary>
        /// 万 字符值
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// 实际电池电压
        /// </summary>
        public double BetteryV { get; set; }
    }
}
