namespace Raldatro.LocationService.Dtos.FuelConfig
{
    /// <summary>
    /// 设备的关联数据
    /// </summary>
    public class FuelConfigDto
    {
        /// <summary>
        /// 油量Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// 加油
        /// </summary>
        public double Fuel { get; set; }
    }
}
