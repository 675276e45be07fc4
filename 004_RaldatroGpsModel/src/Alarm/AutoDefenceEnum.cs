/*
 * Auto-defence switch where, unlike AlarmSetEnum, Open is 0.
 */
namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 自动设防
    /// </summary>
    public enum AutoDefenceEnum
    {
        Open = 0,
        Close = 1
    }
}
