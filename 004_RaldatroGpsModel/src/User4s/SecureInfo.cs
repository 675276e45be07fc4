using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 保险信息(机械档案的一部分)
    /// </summary>
    public class SecureInfo
    {
        /// <summary>
        /// 险种
        /// </summary>
        public string SecureType { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 保单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保单金额
        /// </summary>
        public string PolicyPrice { get; set; }
        /// <summary>
        /// 投保日期(UTC)
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 保险到期(UTC)
        /// </summary>
        public DateTime SecureTimeExp { get; set; }
    }
}
