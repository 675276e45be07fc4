namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 车乐邦推送推送状态
    /// </summary>
    public enum PushEnum
    {
        /// <summary>
        /// 推送成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 推送失败
        /// </summary>
        Fail,
        /// <summary>
        /// 推送超时
        /// </summary>        
        Timeout,
        /// <summary>
        /// 车辆不在线
        /// </summary>
        Offline
    }
}
