namespace Raldatro.GpsModel
{
    /// <summary>
    /// 判断条件
    /// </summary>
    public enum ConditionEnum
    {
        /// <summary>
        /// 小于
        /// </summary>
        Yes=0,

        /// <summary>
        /// 大于
        /// </summary>
        No=1
    }
}
