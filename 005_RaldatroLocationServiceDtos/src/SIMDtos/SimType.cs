namespace Raldatro.LocationService.Dtos.SIMDtos
{
    /// <summary>
    /// SIM卡类型
    /// </summary>
    public enum SimType
    {
        /// <summary>
        /// 流量卡
        /// </summary>
        SFP,
        /// <summary>
        /// 机密卡
        /// </summary>
        SMD
    }
}
