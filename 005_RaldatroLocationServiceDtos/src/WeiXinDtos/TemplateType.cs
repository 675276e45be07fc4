namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// 模板类型
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// 警报提醒
        /// </summary>
        AlarmMessage,
        /// <summary>
        /// 消费提醒
        /// </summary>
        ConsumerMessage,
        /// <summary>
        /// 服务到期续费提醒
        /// </summary>
        ServiceRenewMessage,
        /// <summary>
        /// 续费成功通知
        /// </summary>
        ServiceRenewSuccessMessage,
        /// <summary>
        /// 车乐帮提醒
        /// </summary>
        DraveNexMessage
    }
}
