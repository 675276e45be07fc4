/*
 * Alarm on/off switch: Open is 1, Close is 0.
 */
namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 报警开关
    /// </summary>
    public enum AlarmSetEnum
    {
        Open = 1,

        Close = 0,
    }
}
