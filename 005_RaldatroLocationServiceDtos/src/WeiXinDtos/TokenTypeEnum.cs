namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// Token类型
    /// </summary>
    public enum TokenTypeEnum
    {
        /// <summary>
        /// 服务号
        /// </summary>
        Service,
        /// <summary>
        /// 订阅号
        /// </summary>
        Subscription
    }
}
