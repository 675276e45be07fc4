namespace Raldatro.EquipmentCommand.Data
{
    /// <summary>
    /// 是否为响应数据
    /// </summary>
    public enum ReplyEnum
    {
        /// <summary>
        /// 非响应指令
        /// </summary>
        NO,

        /// <summary>
        /// 响应指令
        /// </summary>
        YES
    }
}
