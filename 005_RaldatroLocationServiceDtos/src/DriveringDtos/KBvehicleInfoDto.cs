namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public class KBvehicleInfoDto
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string VehicleType { get; set; }
        /// <summary>
        /// 车辆型号
        /// </summary>
        public string Models { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber { get; set; }

        /// <summary>
        /// 发动机型号
        /// </summary>
        public string EngineType { get; set; }

        /// <summary>
        /// 车身颜色
        /// </summary>
        public string Colour { get; set; }

        /// <summary>
        /// 当前里程数
        /// </summary>
        public double CurrentMil { get; set; }
        /// <summary>
        /// 上级经销商
        /// </summary>
        public string UpBrand { get; set; }
    }
}
