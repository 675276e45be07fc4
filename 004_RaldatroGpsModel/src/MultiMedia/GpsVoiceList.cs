using System;

namespace Raldatro.GpsModel.MultiMedia
{
    /// <summary>
    /// 设备上传的语音记录，按时间分表
    /// </summary>
    public class GpsVoiceList
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 上传时间(UTC)
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
