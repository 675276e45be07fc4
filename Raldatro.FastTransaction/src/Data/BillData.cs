using System;

namespace Raldatro.FastTransaction.Data
{
    /// <summary>
    /// One bill of the coin system: TradeAmount is in hundredths (cents).
    /// </summary>
    public class BillData
    {
        public TradeDirect Direct { get; set; }
        public long TradeAmount { get; set; }
        public string Remark { get; set; }
        public DateTime CreatedTime { get; set; }
    }

    /// <summary>
    /// 交易方向: money in or out of the account; the callers name each side in three ways.
    /// </summary>
    public enum TradeDirect
    {
        In = 1,
        Out = 2,
        PlusMoney = In,
        MinusMoney = Out,
        Recharge = In,
        Consumption = Out
    }
}
