using System;

namespace Raldatro.GpsModel.MultiMedia
{
    /// <summary>
    /// 用户与设备之间的消息记录(文字、图片、语音)
    /// </summary>
    public class NewsList
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string MacId { get; set; }
        /// <summary>
        /// 发送用户，Guid.Empty 为设备发送
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 内容或文件路径
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public TypeEnum InfoType { get; set; }
        /// <summary>
        /// 是否用户发送
        /// </summary>
        public bool IsUser { get; set; }
        /// <summary>
        /// 时间(UTC)
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
