namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 公众号类型 服务器(获取access_token接口，获取订阅消息列表)
    /// </summary>
    public enum TokenTypeEnum
    {
        /// <summary>
        /// 服务号
        /// </summary>
        Service = 0,
        /// <summary>
        /// 订阅号
        /// </summary>
        Subscription = 1
    }
}
