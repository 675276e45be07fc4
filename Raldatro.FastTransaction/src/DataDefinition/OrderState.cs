namespace Raldatro.FastTransaction.DataDefinition
{
    /// <summary>
    /// 订单状态: the state of a coin system order (CoinSystem.GetOrderState), read by name or
    /// number. The callers name the states in two ways; the second names stand for the same values.
    /// </summary>
    public enum OrderState
    {
        /// <summary>已提交，等待处理</summary>
        Create = 0,
        /// <summary>交易完成</summary>
        Commit = 1,
        /// <summary>已取消</summary>
        Cancel = 2,
        /// <summary>出错</summary>
        Failed = 3,
        Order_Submmit = Create,
        Order_Success = Commit,
        Order_Error = Failed,
        /// <summary>进行中</summary>
        Order_Processing = 4
    }
}
