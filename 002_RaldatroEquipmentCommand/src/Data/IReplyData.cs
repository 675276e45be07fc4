/*
 * Lets a data object carry a ReplyEnum flag, read and written through Reply.
 */
namespace Raldatro.EquipmentCommand.Data
{
    public interface IReplyData
    {
        /// <summary>
        /// 是否响应数据
        /// </summary>
        ReplyEnum Reply { get; set; }
    }
}
