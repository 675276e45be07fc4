using Raldatro.FastTransaction.Data;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// ExpireDay is the readable date and ExpireTime the numeric timestamp of the same expiry, and
    /// the two must be kept in agreement.
    /// </summary>
    public class ValidationVehicleInfoDto
    {
        /// <summary>
        /// 信号强度等级
        /// </summary>
        public int IsSignal { get; set; }
        /// <summary>
        /// 判断车辆是否在工厂
        /// </summary>
        public int IsAtFactory { get; set; }
        /// <summary>
        /// 车辆当地名称位置
        /// </summary>
        public string Position { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 车辆运营日期
        /// </summary>
        public string ExpireDay { get; set; }
        /// <summary>
        /// 车辆运营到期时间时间戳
        /// </summary>
        public long ExpireTime { get; set; }
    }
}
