namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 终端类型
    /// </summary>
    public enum TerminalTypeEnum
    {
        /// <summary>
        /// 微信
        /// </summary>
        WeiXin,

        /// <summary>
        /// 手机App
        /// </summary>
        App,

        /// <summary>
        /// 车务通
        /// </summary>
        Web
    }
}
