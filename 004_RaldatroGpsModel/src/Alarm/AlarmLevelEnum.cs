namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 报警等级
    /// </summary>
    public enum AlarmLevelEnum
    {
        /// <summary>
        /// 紧急
        /// </summary>
        Urgent = 0,

        /// <summary>
        /// 普通
        /// </summary>
        Commonly = 1,

        /// <summary>
        /// 低
        /// </summary>
        Lowliness = 2
    }
}
