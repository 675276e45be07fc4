namespace Raldatro.GpsModel
{
    /// <summary>
    /// 账户类型
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// 普通用户
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 企业管理账户
        /// </summary>
        Management = 1,

        /// <summary>
        /// 企业执法账户
        /// </summary>
        Enforcement = 2,
        Lower = Normal,
    }
}
