namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 模板信息
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// 报警信息
        /// </summary>
        AlarmMessage = 0,
        /// <summary>
        /// 消费信息
        /// </summary>
        ConsumerMessage = 1,

        /// <summary>
        /// 服务续费信息
        /// </summary>
        ServiceRenewMessage = 2,

        /// <summary>
        /// 服务续费成功信息
        /// </summary>
        ServiceRenewSuccessMessage = 3,

        /// <summary>
        /// 车乐邦信息
        /// </summary>
        DraveNexMessage = 4
    }
}
