namespace Raldatro.LocationService.Dtos.GpsSIM
{
    /// <summary>
    /// 获取Sim卡存储服务dto
    /// </summary>
    public class GetSIMDto
    {
        /// <summary>
        /// Sim卡
        /// </summary>
        public string sim { get; set; }
    }
}
