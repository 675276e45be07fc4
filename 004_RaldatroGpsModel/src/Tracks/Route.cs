using Newtonsoft.Json;

namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 一个轨迹点；缓存中以 JSON 存放，多条以 ; 分隔
    /// </summary>
    public class Route
    {
        /// <summary>
        /// 定位时间(GPS时间戳)
        /// </summary>
        public long GpsTime { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public double Dir { get; set; }
        /// <summary>
        /// 定位类型
        /// </summary>
        public SignalTypeEnum SType { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 解析缓存中的一条记录(JSON)
        /// </summary>
        public static Route ToObject(string value)
        {
            return JsonConvert.DeserializeObject<Route>(value);
        }
    }
}
