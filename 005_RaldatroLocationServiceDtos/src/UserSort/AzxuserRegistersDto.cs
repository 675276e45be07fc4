namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 安卓自定义注册功能Dto
    /// </summary>
    public class AzxuserRegistersDto
    {
        /// <summary>注册登录用户名</summary>
        public string reg_user { get; set; }
        /// <summary>注册手机号</summary>
        public string reg_phone { get; set; }
        /// <summary>注册密码</summary>
        public string reg_pass { get; set; }
        /// <summary>注册macid</summary>
        public string reg_macid { get; set; }
        /// <summary>注册地址</summary>
        public string reg_address { get; set; }
        /// <summary>注册地址经度</summary>
        public double lng { get; set; }
        /// <summary>注册地址纬度</summary>
        public double lat { get; set; }
    }
}
