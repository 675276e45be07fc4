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
        Company=2,
        GpsUser = Equipment,
        EnterpriseUser = Equipment,
        GpsUserSort = Company,
        Sort = Company,
        None = Provisional,
        游客 = Provisional,
        GpsOpenId = Provisional,
        /// <summary>
        /// 登录日志：企业登录 (its name is compared with the login type text)
        /// </summary>
        ENTERPRISE = 3,
        /// <summary>
        /// 登录日志：设备登录
        /// </summary>
        USER = 4,
    }
}
