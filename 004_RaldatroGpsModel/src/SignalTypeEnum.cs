namespace Raldatro.GpsModel
{
    /// <summary>
    /// 定位方式
    /// </summary>
    public enum SignalTypeEnum
    {
        /// <summary>
        /// 卫星定位
        /// </summary>
        GPS = 0,
        /// <summary>
        /// 基站定位
        /// </summary>
        LBS = 16,

        /// <summary>
        /// WiFi定位
        /// </summary>
        Wifi = 1,

        /// <summary>
        /// 里程报警点
        /// </summary>
        MileageAlarm = 2,
    }
}
