namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 公众号类型
    /// </summary>
    public enum WeChatPublicTtypeEnum
    {
        /// <summary>
        /// Gps测试公众号
        /// </summary>
        Gps = 0,
        /// <summary>
        /// 二维码公众号
        /// </summary>
        QRCod = 1,
        /// <summary>
        /// App
        /// </summary>
        App = 2
    }
}
