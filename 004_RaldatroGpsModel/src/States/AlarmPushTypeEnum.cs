namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 报警推送类型
    /// </summary>
    public enum AlarmPushTypeEnum
    {
        /// <summary>
        /// 方式一
        /// </summary>
        Tel = 0,
        
        /// <summary>
        /// 方式二
        /// </summary>
        SMS=1
    }
}
