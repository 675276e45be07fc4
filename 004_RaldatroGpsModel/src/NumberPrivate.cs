namespace Raldatro.GpsModel
{
    /// <summary>
    /// 是否公开的枚举
    /// </summary>
    public enum NumberPrivate
    {
        /// <summary>
        /// 私人（自己可见）
        /// </summary>
        Private = 0,

        /// <summary>
        /// APP可见
        /// </summary>
        APP = 1,

        /// <summary>
        /// 公开（大家可见）
        /// </summary>
        Public = 2,
        Default = Public,
        /// <summary>
        /// 根据用户设置分配隐私号
        /// </summary>
        Separate = 3,
    }
}
