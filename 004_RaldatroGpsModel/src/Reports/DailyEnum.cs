namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 日报日志类型
    /// </summary>
    public enum DailyEnum
    {
        /// <summary>
        /// 油耗日报
        /// </summary>
        Fuel = 0,
        /// <summary>
        /// 保养日报
        /// </summary>
        Repair = 1,
        修车_加油泵油 = Fuel,
        /// <summary>
        /// 招待日报
        /// </summary>
        请客吃饭 = 2,
    }
}
