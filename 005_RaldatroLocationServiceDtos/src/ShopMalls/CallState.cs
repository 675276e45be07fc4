namespace Raldatro.LocationService.Dtos.ShopMalls
{
    /// <summary>
    /// 远程商城车辆接口状态
    /// </summary>
    public enum CallState
    {
        /// <summary>
        /// 等待中
        /// </summary>
        Waiting = 0,

        /// <summary>
        /// 处理中
        /// </summary>
        Calling = 1,

        /// <summary>
        /// 成功
        /// </summary>
        Success = 2,

        /// <summary>
        /// 失败
        /// </summary>
        Failure = 3
    }

    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrderState
    {
        /// <summary>
        /// Numeric values are explicit, so inserting a state does not shift the stored values. A
        /// new order starts at None, which is 0, the default for an unset field.
        /// </summary>
        None = 0,
        Waiting = 1,
        Paid = 2,
        Success = 3
    }

    /// <summary>
    /// No explicit values, so JSAPI is 0, NATIVE is 1 and APP is 2, and reordering changes stored
    /// numbers.
    /// </summary>
    public enum PayType
    {
        JSAPI,
        NATIVE,
        APP
    }
}
