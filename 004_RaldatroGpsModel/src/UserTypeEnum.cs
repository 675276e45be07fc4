namespace Raldatro.GpsModel
{
    /// <summary>
    /// 帐号类型
    /// </summary>
    public enum UserTypeEnum
    {
        /// <summary>
        /// 临时
        /// </summary>
        Provisional=0,
        /// <summary>
        /// 设备
        /// </summary>
        Equipment=1,
        /// <summary>
        /// 企业
        /// </summary>
        Company=2
    }
}
