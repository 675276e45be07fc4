using Raldatro.GpsModel.User;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// AOpen and SOpen use initializers, so a value left out of input reads as 0.
    /// </summary>
    public class DataPushServiceDto
    {
        /// <summary>
        /// 域名
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 地图类型
        /// </summary>
        public string MapType { get; set; }
        /// <summary>
        /// 车辆下线时提醒
        /// </summary>
        public int AOpen { get; set; } = 0;
        /// <summary>
        /// 	推送到期提醒
        /// </summary>
        public int SOpen { get; set; } = 0;
    }
}
