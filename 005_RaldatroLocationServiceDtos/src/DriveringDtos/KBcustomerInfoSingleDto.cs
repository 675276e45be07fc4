namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// One customer row for table output. Birthday and AddTime are strings, so any formatting
    /// happens before this object is filled.
    /// </summary>
    public class KBcustomerInfoSingleDto
    {
        /// <summary>
        /// 客户标识
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 客户标识
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 用户登录手机号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public int CustomerType { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 驾驶证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 驾龄
        /// </summary>
        public string DriverNumber { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddTime { get; set; }
    }
}
