namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 获取密码
    /// </summary>
    public class GETJAMMERPWDDto
    {
        /// <summary>
        /// 密码
        /// </summary>
        public string jmrpwd { set; get; }
    }
}
