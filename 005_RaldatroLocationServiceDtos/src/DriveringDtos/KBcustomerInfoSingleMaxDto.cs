namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Customer shape with CustomerType as a string, unlike the int in the other customer shapes.
    /// Copying values across needs a parse or a format step.
    /// </summary>
    public class KBcustomerInfoSingleMaxDto
    {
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
        public string CustomerType { get; set; }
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
    }
}
