using System;
using System.Collections.Generic;

namespace Raldatro.FastTransaction.Data
{
    /// <summary>
    /// A page of bills as the coin system returns it.
    /// </summary>
    public class BillDto
    {
        public List<BillData> List { get; set; }
    }

    /// <summary>
    /// One bill: TradeAmount is in hundredths (cents).
    /// </summary>
    public class BillData
    {
        public TradeDirect Direct { get; set; }
        public long TradeAmount { get; set; }
        public string Remark { get; set; }
        public DateTime CreatedTime { get; set; }
    }

    /// <summary>
    /// 交易方向
    /// </summary>
    public enum TradeDirect
    {
        In = 1,
        Out = 2,
        Recharge = 3,
        Consumption = 4
    }
}
