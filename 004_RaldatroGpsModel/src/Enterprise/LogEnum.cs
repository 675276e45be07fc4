namespace Raldatro.GpsModel.Enterprise
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogEnum
    {
        /// <summary>
        /// 油耗日志
        /// </summary>
        Fuel=0,

        /// <summary>
        /// 保养日志
        /// </summary>
        Maintain=1
        
    }
}
