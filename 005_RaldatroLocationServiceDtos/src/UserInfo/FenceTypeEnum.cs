namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 围栏类型枚举
    /// </summary>
    public enum FenceTypeEnum
    {
        /// <summary>
        /// 线
        /// </summary>
        Line,
        /// <summary>
        /// 面
        /// </summary>
        Polygon,
        /// <summary>
        /// 行政区
        /// </summary>
        Division
    }
}
