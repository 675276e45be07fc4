namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// 围栏类型
    /// </summary>
    public enum FenceTypeEnum
    {
        /// <summary>
        /// 线段
        /// </summary>
        Line = 0,
        /// <summary>
        /// 多边形 
        /// </summary>
        Polygon = 1,
        /// <summary>
        /// 线多边形
        /// </summary>
        Division = 2,
        /// <summary>
        /// 圆
        /// </summary>
        Circle=3
        
    }
}
