namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Call and message billing record. Balances are decimal, except OwnerAvailableBalance, which
    /// is an int and drops any fraction.
    /// </summary>
    public class GetSpandBillDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// CallerSend
        /// </summary>
        public string CallerSend { get; set; }
        /// <summary>
        /// 计费开始时间
        /// </summary>
        public long CallBegin { get; set; }
        /// <summary>
        /// CallOhterBalance
        /// </summary>
        public decimal CallOhterBalance { get; set; }
        /// <summary>
        /// ImSendInfo
        /// </summary>
        public string ImSendInfo { get; set; }
        /// <summary>
        /// PlateNumber
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// ExpensesType
        /// </summary>
        public string ExpensesType { get; set; }
        /// <summary>
        /// ImSendDay
        /// </summary>
        public string ImSendDay { get; set; }
        /// <summary>
        /// 计费时间
        /// </summary>
        public string CallSecond { get; set; }
        /// <summary>
        /// ImSendTime
        /// </summary>
        public long ImSendTime { get; set; }
        /// <summary>
        /// 计费类型
        /// </summary>
        public long CallBilling { get; set; }
        /// <summary>
        /// OwnerBalance
        /// </summary>
        public decimal OwnerBalance { get; set; }
        /// <summary>
        /// UserBalance
        /// </summary>
        public decimal UserBalance { get; set; }
        /// <summary>
        /// CallerOwner
        /// </summary>
        public string CallerOwner { get; set; }
        /// <summary>
        /// UserAvailableBalance
        /// </summary>
        public decimal UserAvailableBalance { get; set; }
        /// <summary>
        /// CallOhterAvailableBalance
        /// </summary>
        public decimal CallOhterAvailableBalance { get; set; }
        /// <summary>
        /// ImSendYear
        /// </summary>
        public string ImSendYear { get; set; }
        /// <summary>
        /// CallerAdduacation
        /// </summary>
        public string CallerAdduacation { get; set; }
        /// <summary>
        /// CallTime
        /// </summary>
        public long CallTime { get; set; }
        /// <summary>
        /// OwnerAvailableBalance
        /// </summary>
        public int OwnerAvailableBalance { get; set; }

        /// <summary>
        /// Currency type of the caller, as text.
        /// </summary>
        public string CallerCurrecnyType { get; set; }

        /// <summary>
        /// 消费类型
        /// </summary>
        public string ConsumerWords { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 账单内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
    }
}
