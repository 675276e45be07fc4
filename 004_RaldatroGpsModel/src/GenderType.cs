namespace Raldatro.GpsModel
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum GenderType
    {
        /// <summary>
        /// 女
        /// </summary>
        Female = 0,
        /// <summary>
        /// 男
        /// </summary>
        Male,
        Man = Male,
    }
}
