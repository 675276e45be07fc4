namespace Raldatro.LocationService.Dtos.BannersDtos
{
    /// <summary>
    /// Empty placeholder type, internal to this assembly.
    /// </summary>
    class BannersDto
    {
    }

    /// <summary>
    /// Home banner entry. ImgVersion lets clients tell when a cached image is out of date.
    /// </summary>
    public class GetAppHomeTopPictureListDto
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string ImgName { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public long ImgVersion { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImgUrl { get; set; }

        /// <summary>
        /// 跳转地址
        /// </summary>
        public string ContentUrl { get; set; }
    }
}
