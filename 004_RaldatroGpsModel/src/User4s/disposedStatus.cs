namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 处理状态
    /// </summary>
    public enum disposedStatus
    {
        /// <summary>
        /// 未处理
        /// </summary>
        undisposed = 0,

        /// <summary>
        /// 已处理
        /// </summary>
        disposed = 1,
        none = undisposed,
        未处理 = undisposed,
        Undealed = undisposed,
        Processing = undisposed,
    }
}
