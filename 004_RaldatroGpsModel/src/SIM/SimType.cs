namespace Raldatro.GpsModel.SIM
{
    /// <summary>
    /// SIM卡用途
    /// </summary>
    public enum SimType
    {
        /// <summary>
        /// 标准容量标准流量卡
        /// </summary>
        SFP,

        /// <summary>
        /// 标准容量小流量卡
        /// </summary>
        SMD,
        Normal = SFP,
        UBlox = SMD,
    }
}
