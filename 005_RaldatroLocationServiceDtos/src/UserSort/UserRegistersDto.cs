namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 用户通过苹果或者Android注册Dto
    /// </summary>
    public class UserRegistersDto
    {
        /// <summary>注册类型</summary>
        public string reg_Type { get; set; }
        /// <summary>注册登录用户名</summary>
        public string reg_user { get; set; }
        /// <summary>注册手机号</summary>
        public string reg_phone { get; set; }
        /// <summary>注册密码</summary>
        public string reg_pass { get; set; }
        /// <summary>注册地址</summary>
        public string reg_address { get; set; }
        /// <summary>注册地址经度</summary>
        public double lng { get; set; }
        /// <summary>注册地址纬度</summary>
        public double lat { get; set; }
    }
}
