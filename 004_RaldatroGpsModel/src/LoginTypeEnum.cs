namespace Raldatro.GpsModel
{
    /// <summary>
    /// 登入类型
    /// </summary>
    public enum LoginTypeEnum
    {
        /// <summary>
        /// 普通用户
        /// </summary>
        USER,
        /// <summary>
        /// 企业用户
        /// </summary>
        ENTERPRISE,
        /// <summary>
        /// 独立用户
        /// </summary>
        INDEPENDENTUSER
         
    }
}
