namespace Raldatro.GpsBasicsBll.Authe
{
    /// <summary>
    /// 验证返回状态
    /// </summary>
    public enum VerificationEnum
    {
        /// <summary>
        /// 不存在
        /// </summary>
        NotExist,
        /// <summary>
        /// 无权限
        /// </summary>
        NoPower,
        /// <summary>
        /// 验证成功
        /// </summary>
        Success,
        /// <summary>
        /// 体验账号
        /// </summary>
        ExperienceAccount
    }
}
