using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 保单信息(车辆档案的一部分)
    /// </summary>
    public class PolicyInfo
    {
        /// <summary>
        /// 保单金额
        /// </summary>
        public string PolicyPrice { get; set; }
        /// <summary>
        /// 保单期限(UTC)
        /// </summary>
        public DateTime PolicyAgeLimit { get; set; }
        /// <summary>
        /// 保单图片
        /// </summary>
        public string PolicyPicture { get; set; }
        /// <summary>
        /// 延保图片
        /// </summary>
        public string ExtensionPicture { get; set; }
    }
}
