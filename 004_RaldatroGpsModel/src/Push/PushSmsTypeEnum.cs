namespace Raldatro.GpsModel.Push
{
    /// <summary>
    /// 电话推送报警类型（GpsUserPushConfig.TelPushTypes）
    /// </summary>
    public enum PushSmsTypeEnum : byte
    {
        /// <summary>
        /// 超速报警
        /// </summary>
        超速报警,

        /// <summary>
        /// 震动报警
        /// </summary>
        震动报警
    }
}
