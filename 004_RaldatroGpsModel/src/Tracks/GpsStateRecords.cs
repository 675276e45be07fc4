using System.Collections.Generic;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 设备状态变化记录，按设备ID存储
    /// </summary>
    public class GpsStateRecords
    {
        /// <summary>
        /// Data 默认为空列表
        /// </summary>
        public GpsStateRecords()
        {
            Data = new List<GpsStatus>();
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 状态记录
        /// </summary>
        public List<GpsStatus> Data { get; set; }
    }
}
