namespace Raldatro.GpsModel
{
    /// <summary>
    /// 围栏类型
    /// </summary>
    public enum EnclosureTypes
    {
        /// <summary>
        /// 行政区域
        /// </summary>
        AdminRegion = 0,
        /// <summary>
        /// 自定义区域
        /// </summary>
        SelfRegion = 1
    }
}
