namespace Raldatro.GpsModel
{
    /// <summary>
    /// 报警类型
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// 出围栏
        /// </summary>
        Out=0,
        /// <summary>
        /// 进围栏
        /// </summary>
        Enter=1
    }
}
