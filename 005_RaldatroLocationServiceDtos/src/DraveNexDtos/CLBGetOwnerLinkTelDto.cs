namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Owner contact details. NumberPrivate set to 1 means the phone number should be hidden.
    /// </summary>
    public class CLBGetOwnerLinkTelDto
    {
        /// <summary>
        /// 对应的电话
        /// </summary>
        public string OwnerLinkTel { get; set; }
        /// <summary>
        /// 隐藏设置 0显示，1隐藏
        /// </summary>
        public int NumberPrivate { get; set; }

        /// <summary>
        /// 个性签名
        /// </summary>
        public string Autograph { get; set; }

        /// <summary>
        /// 广告连接
        /// </summary>
        public string ADUrl { get; set; }
        
        /// <summary>
        /// 车辆图片
        /// </summary>
        public string PicUrl { get; set; }
    }
}
