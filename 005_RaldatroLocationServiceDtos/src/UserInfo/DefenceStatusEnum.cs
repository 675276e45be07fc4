namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 安防状态枚举
    /// </summary>
    public enum DefenceStatusEnum
    {
        /// <summary>
        /// 出
        /// </summary>
        Out = 2,
        /// <summary>
        /// 入
        /// </summary>
        Enter = 1,
        /// <summary>
        /// 出与入
        /// </summary>
        TwoWay = 3,
        /// <summary>
        /// 关闭
        /// </summary>
        Close = 0,
    }
}
