using System;

namespace Raldatro.LocationService.Dtos.AppBlue
{
    /// <summary>
    /// 数据
    /// </summary>
    public class getFuelDtos
    {
        /// <summary>
        /// 加油量
        /// </summary>
        public string fuelSize { get; set; }
        /// <summary>
        /// 百公里油耗
        /// </summary>
        public string oilperkm { get; set; }
        /// <summary>
        /// 平均每百公里油耗
        /// </summary>
        public string fuelV { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime beginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endTime { get; set; }

        /// <summary>
        /// Per-100-km consumption, kept as text like the other values here.
        /// </summary>
        public string fuelPerHKM { get; set; }
    }

    /// <summary>
    /// 新数据
    /// </summary>
    public class fuelDtos
    {
        /// <summary>
        /// Nullable so that a missing value can be told apart from a real zero.
        /// </summary>
        public double? FuelV { get; set; }
        public double? FuelPerHKM { get; set; }
    }
}
