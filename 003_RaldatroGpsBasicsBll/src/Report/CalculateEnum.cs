namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 计算类型
    /// </summary>
    public enum CalculateEnum
    {
        /// <summary>
        /// 初始赋值
        /// </summary>
        First,
        /// <summary>
        /// 跳过赋值
        /// </summary>
        Skip,
        /// <summary>
        /// 累加
        /// </summary>
        Add
    }
}
