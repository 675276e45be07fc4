
namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 设备日志，与历史轨迹同表分区
    /// </summary>
    public class GpsDeviceLog
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Id { get; set; }
    }
}
