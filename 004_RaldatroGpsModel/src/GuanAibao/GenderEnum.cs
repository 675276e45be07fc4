namespace Raldatro.GpsModel.GuanAibao
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum GenderEnum
    {
        /// <summary>
        /// 女
        /// </summary>
        Female = 0,
        /// <summary>
        /// 男
        /// </summary>
        Male = 1
    }
}
