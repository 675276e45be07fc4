namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Registration details: unit, phone and plate.
    /// </summary>
    public class GetRegisrerInfoDto
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string TelNumber { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string Platename { get; set; }
    }
}
