namespace Raldatro.GpsModel
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum StatusEnum
    {
        /// <summary>
        /// 正常
        /// </summary>
        Ok=0,

        /// <summary>
        /// 无
        /// </summary>
        No=1
    }
}
