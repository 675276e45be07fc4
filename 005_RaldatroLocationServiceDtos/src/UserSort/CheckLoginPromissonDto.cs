namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Err is 1 for a disabled account and 2 for missing rights. It keeps the default 0 unless set.
    /// </summary>
    public class CheckLoginPromissonDto
    {
        public bool Ok { get; set; }

        /// <summary>
        /// 描述 
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 错误代码 登录权限  1账号被禁用 2权限不足 
        /// </summary>
        public int Err { get; set; }
    }
}
