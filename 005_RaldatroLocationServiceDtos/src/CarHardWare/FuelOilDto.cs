namespace Raldatro.LocationService.Dtos.CarHardWare
{
    /// <summary>
    /// 获取油耗
    /// </summary>
    public class FuelOilDto
    {
        /// <summary>
        /// 开始时间戳
        /// </summary>
        public long stime { get; set; }
        /// <summary>
        /// 结束时间戳
        /// </summary>
        public long ttime { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string userID { get; set; }
    }


    /// <summary>
    /// 最终返回数据
    /// </summary>
    public class FuelOilOutDto
    {
        /// <summary>
        /// One fuel data point. Time is a preformatted string.
        /// </summary>
        public string Time { get; set; }
        public double Fuel { get; set; }

        public double ViceFuel { get; set; }
    }
}
