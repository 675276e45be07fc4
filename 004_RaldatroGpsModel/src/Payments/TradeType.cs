namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum TradeType
    {
        /// <summary>
        /// 未支付
        /// </summary>
        NOTPAY,

        /// <summary>
        /// 支付成功
        /// </summary>
        SUCCESS,

        /// <summary>
        /// 退款
        /// </summary>
        REFUND,

        /// <summary>
        /// 关闭
        /// </summary>
        CLOSED,

        /// <summary>
        /// 撤销
        /// </summary>
        REVOKED,

        /// <summary>
        /// 支付中
        /// </summary>
        USERPAYING,

        /// <summary>
        /// 支付错误
        /// </summary>
        PAYERROR
    }
}
