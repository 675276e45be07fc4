
namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 按经纬度格子索引的设备，按天分表
    /// </summary>
    public class GpsHistoryLatLng
    {
        /// <summary>
        /// 格子键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 格子内的设备ID，逗号分隔
        /// </summary>
        public string MacidStr { get; set; }
    }
}
