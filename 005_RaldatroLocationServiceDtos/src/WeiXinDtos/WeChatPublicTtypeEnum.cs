namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// 公众号类型
    /// </summary>
    public enum WeChatPublicTtypeEnum
    {
        /// <summary>
        /// GPS用户
        /// </summary>
        Gps,
        /// <summary>
        /// 二维码用户
        /// </summary>
        QRCod
    }
}
