namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 状态类型
    /// </summary>
    public enum StateType
    {
        /// <summary>
        /// 等待
        /// </summary>
        Waiting = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 进行中
        /// </summary>
        Calling = 2,
        /// <summary>
        /// 失败
        /// </summary>
        Failure = 3,
    }
}
