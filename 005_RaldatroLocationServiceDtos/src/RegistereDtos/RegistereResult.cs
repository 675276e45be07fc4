namespace Raldatro.LocationService.Dtos.RegistereDtos
{
    /// <summary>
    /// 注册车和网关类型
    /// </summary>
    public enum RegistereResult
    {
        /// <summary>
        /// 操作成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 操作失败
        /// </summary>
        Fail = 1,

        /// <summary>
        /// 存在重复登录账号
        /// </summary>
        RepeatUserName = 2,

        /// <summary>
        /// 设备号不存在
        /// </summary>
        NotExistMacid = 3,

        /// <summary>
        /// 不存在子账号
        /// </summary>
        NotExistSortId = 4,

        /// <summary>
        /// 设备密码不正确
        /// </summary>
        MacidPassWordErr = 5,
    }
}
