namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 重复报警
    /// </summary>
    public enum RepeatEnum
    {
        /// <summary>
        /// No is 0, so unset means no repeat.
        /// </summary>
        Yes = 1,
        No = 0,
    }
}
