namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// success is a bool despite its status-code label, and ptime is text.
    /// </summary>
    public class GetCarLocationDto
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// 最新纬度坐标
        /// </summary>
        public double lat { get; set; }
        /// <summary>
        /// 最新经度坐标
        /// </summary>
        public double lon { get; set; }
        /// <summary>
        /// 是否进入区域
        /// </summary>
        public bool visited { get; set; }
        /// <summary>
        /// 触发围栏时的时间点
        /// </summary>
        public string ptime { get; set; }
    }
}
