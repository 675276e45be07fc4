namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// 设防状态
    /// </summary>
    public enum DefenceStatusEnum
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Close = 0,

        /// <summary>
        /// 出围栏
        /// </summary>
        Out = 2,

        /// <summary>
        /// 进入围栏
        /// </summary>
        Enter = 1,

        /// <summary>
        /// 进出围栏
        /// </summary>
        TwoWay = 3,

        /// <summary>
        /// 出围栏停运
        /// </summary>
        OutStop = 4,

        /// <summary>
        /// 进入围栏停运
        /// </summary>
        EnterStop = 5,

        /// <summary>
        /// 进出围栏停运
        /// </summary>
        TwoWayStop = 6,
        Disable = Close,
        NoProcessing = Close,
    }
}
