using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 贷款信息(机械档案的一部分)
    /// </summary>
    public class LoanInfo
    {
        /// <summary>
        /// 是否贷款
        /// </summary>
        public bool IsLoan { get; set; }
        /// <summary>
        /// 贷款银行
        /// </summary>
        public string LoanBank { get; set; }
        /// <summary>
        /// 担保公司
        /// </summary>
        public string GuaranteeCorporation { get; set; }
        /// <summary>
        /// 贷款金额
        /// </summary>
        public string LoanAmount { get; set; }
        /// <summary>
        /// 实际放款金额
        /// </summary>
        public string ActualLoanAmount { get; set; }
        /// <summary>
        /// 剩余贷款金额
        /// </summary>
        public string SurplusLoanAmount { get; set; }
        /// <summary>
        /// 办理日期(UTC)
        /// </summary>
        public DateTime HandleDate { get; set; }
        /// <summary>
        /// 放款日期(UTC)
        /// </summary>
        public DateTime LoanIssuingDate { get; set; }
        /// <summary>
        /// 到期日期(UTC)
        /// </summary>
        public DateTime LoanMaturityDate { get; set; }
    }
}
