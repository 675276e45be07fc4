namespace Raldatro.Application.Api
{
    /// <summary>
    /// 接口返回码
    /// </summary>
    public static class HttpStsCode
    {
        /// <summary>
        /// 账号类型不符（非该端账号），同权限不足
        /// </summary>
        public const int AcountTypeNotError = 50019;
    }
}
