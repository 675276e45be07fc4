namespace Raldatro.LocationService.Dtos.EquipmentWorkLogDto
{
    /// <summary>
    /// 信号类型
    /// </summary>
    public enum SignalTypeEnum
    {
        /// <summary>
        /// GPS无源
        /// </summary>
        GPS = 0,
        /// <summary>
        /// LBS基站
        /// </summary>
        LBS = 16,
        /// <summary>
        /// WIFI
        /// </summary>
        Wifi = 1
    }
}
