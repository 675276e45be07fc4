using System;

namespace Raldatro.GpsModel.MultiMedia
{
    /// <summary>
    /// 设备上传的视频记录
    /// </summary>
    public class GpsVideoList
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
        /// 视频文件名
        /// </summary>
        public string VideoName { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 上传时间(UTC)
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
