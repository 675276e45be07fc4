namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Amount is text while PolicyAgeLimit is a long, so they are handled differently when
    /// formatted.
    /// </summary>
    public class GetPolicyInformationDto
    {
        public string Picture { get; set; }
        /// <summary>
        /// 保险金额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 保险年限
        /// </summary>
        public long PolicyAgeLimit { get; set; }
        /// <summary>
        /// 保险延期图片
        /// </summary>
        public string ExtensionPicture { get; set; }
    }
}
