namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public enum CommodityTypeEnum
    {
        /// <summary>
        /// SIM
        /// </summary>
        SIM,
        /// <summary>
        /// 设备Id
        /// </summary>
        MacId,
        /// <summary>
        /// 车乐邦
        /// </summary>
        CLB,
        /// <summary>
        /// 报警推送
        /// </summary>
        Alarm,
        AlarmNotify = Alarm,
        /// <summary>
        /// 服务套餐
        /// </summary>
        Service = 4,
        Payments = Service,
    }
}
