namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// 绑定操作状态枚举
    /// </summary>
    public enum BindingEnum
    {
        /// <summary>
        /// 微信绑定成功
        /// </summary>
        Success,
        /// <summary>
        /// 操作错误
        /// </summary>
        Fail,
        /// <summary>
        /// 该设备重复绑定
        /// </summary>
        RepeatBinding,
        /// <summary>
        /// 账户或密码错误
        /// </summary>
        IncorrectUsernameOrPassword,
        /// <summary>
        /// 用户不存在
        /// </summary>
        UserDoesNotExist,
        /// <summary>
        /// 公众号不存在
        /// </summary>
        NotExistPublicNumber,
        PasswordError = IncorrectUsernameOrPassword,
        Failed = Fail,
        None = Fail,
        用户已绑定 = Success,
    }
}
