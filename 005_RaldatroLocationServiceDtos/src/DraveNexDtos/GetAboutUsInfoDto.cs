namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// 获取关于我们信息
    /// </summary>
    public class GetAboutUsInfoDto
    {
        /// <summary>
        /// 客服电话
        /// </summary>
        public string servicePhone { get; set; }
        /// <summary>
        /// 客服QQ
        /// </summary>
        public string serviceQQ { get; set; }
    }
}
