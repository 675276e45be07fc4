namespace Raldatro.LocationService.Dtos
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum ResultEnum
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 失败
        /// </summary>
        Fail = 1
    }
}
