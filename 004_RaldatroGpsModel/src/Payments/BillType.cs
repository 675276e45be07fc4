namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum BillType
    {
        /// <summary>
        /// 车乐邦
        /// </summary>
        CLB,

        /// <summary>
        /// 云币
        /// </summary>
        CloudCoin,

        /// <summary>
        /// 报警消息
        /// </summary>
        AlarmNotify,
        /// <summary>
        /// 充值
        /// </summary>
        Recharge = 3,
        RechageCoin = Recharge,
       
    }
}
