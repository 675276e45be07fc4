using System;
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Editable customer fields. Birthday is a DateTime here but a string in the single-row and max
    /// shapes, so mapping between them needs an explicit conversion.
    /// </summary>
    public class KBcustomerInfoDto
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
        public int CustomerType { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; }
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
    }
}
