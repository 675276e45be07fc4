namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// This is the read side. It adds device name, SIM, AddTime and Blockdate, with all times as
    /// longs.
    /// </summary>
    public class GetVehicleInfoJRHDto
    {
        public string Macid { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string Vname { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Vbrand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Vmodel { get; set; }
        /// <summary>
        /// 保修时间
        /// </summary>
        public long Vinsurance { get; set; }
        /// <summary>
        /// 车机名称
        /// </summary>
        public string Macname { get; set; }
        /// <summary>
        /// sim卡号
        /// </summary>
        public string Sim { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public long Blockdate { get; set; }
    }
}
