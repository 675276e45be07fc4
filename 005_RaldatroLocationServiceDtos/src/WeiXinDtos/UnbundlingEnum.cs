namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// 微信解绑类型
    /// </summary>
    public enum UnbundlingEnum
    {
        /// <summary>
        /// 微信解绑成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 操作错误
        /// </summary>
        Fail = 1,
        /// <summary>
        /// 密码错误
        /// </summary>
        IncorrectPassword = 3,
        /// <summary>
        /// 未绑定账户
        /// </summary>
        NotBundingAccount = 4
    }
}
