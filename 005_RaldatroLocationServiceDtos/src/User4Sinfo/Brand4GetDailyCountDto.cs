namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    using System.Collections.Generic;
    using Raldatro.FastTransaction.Data;

    /// <summary>
    /// The totals are doubles while the per-row values are strings, so a total must be computed
    /// from parsed rows. rows may be null.
    /// </summary>
    public class Brand4GetDailyCountDto
    {
        public int total { get; set; }
        public List<DailyCountDto> rows { get; set; }
        /// <summary>
        /// 总消耗油量（升）
        /// </summary>
        public double totalFuelUpL { get; set; }
        /// <summary>
        /// 总油费（元）
        /// </summary>
        public double totalMoney { get; set; }
    }
    public class DailyCountDto
    {
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 消耗油量
        /// </summary>
        public string FuelUpLC { get; set; }
        /// <summary>
        /// 油费（元）
        /// </summary>
        public string MoneyC { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话号码
        /// </summary>
        public string OwnerTel { get; set; }
    }
}
