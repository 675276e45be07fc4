namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// 接收微信返回过来的dto类
    /// </summary>
    public class Authorization_codeDtos
    {
        /// <summary>
        /// access_token   获取到的凭证
        /// </summary>
        public string access_token { get; set; }
        /// <summary>
        /// expires_in   凭证有效时间，单位：秒
        /// </summary>
        public long expires_in { get; set; }
        /// <summary>
        /// refresh_token   表示用户刷新access_token
        /// </summary>
        public string refresh_token { get; set; }
        /// <summary>
        /// 用户唯一标识，请注意，在未关注公众号时，用户访问公众号的网页，也会产生一个用户和公众号唯一的OpenID
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 用户授权的作用域，使用逗号分隔
        /// </summary>
        public string scope { get; set; }
    }
}
