using System;

namespace Raldatro.FastTransaction.Communication.Data
{
    /// <summary>
    /// 存款: the body that the coin system's Recharge call takes; Amount is in hundredths.
    /// </summary>
    public class RechargeData
    {
        public Guid AccountId { get; set; }
        public uint Amount { get; set; }
        public Guid OuterSystemId { get; set; }
        public string OuterOrderId { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// 消费: the body that the coin system's Expend call takes; Amount is in hundredths.
    /// </summary>
    public class ExpendData
    {
        public Guid AccountId { get; set; }
        public uint Amount { get; set; }
        public Guid OuterSystemId { get; set; }
        public string OuterOrderId { get; set; }
        public string Remark { get; set; }
    }
}
