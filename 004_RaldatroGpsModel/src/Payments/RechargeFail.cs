using System;

namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 支付成功但充值失败的记录，待人工补充
    /// </summary>
    public class RechargeFail
    {
        /// <summary>
        /// AddTime 默认为创建时间
        /// </summary>
        public RechargeFail()
        {
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 支付订单号
        /// </summary>
        public string WeChatOrderId { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 所属账户
        /// </summary>
        public Guid AccounOfId { get; set; }
        /// <summary>
        /// 金额(分)
        /// </summary>
        public int TotalFee { get; set; }
        /// <summary>
        /// 账单类型
        /// </summary>
        public BillType BillType { get; set; }
        /// <summary>
        /// 时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
