namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Lookup keyed by contact phone and plate number.
    /// </summary>
    public class GetUserInfoDto
    {
        /// <summary>
        /// 联系方式
        /// </summary>
        public string LinkTel { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
    }
}
