using System;

namespace Raldatro.LocationService.Dtos.CarHardWare
{
    /// <summary>
    /// Nearby provider or vehicle. lat and lng are stored apart, and distance is the separation
    /// from the query point.
    /// </summary>
    public class ServiceProvidersDto
    {
        public Guid id { get; set; }

        public string deptname { get; set; }

        public string tel { get; set; }

        public string contact { get; set; }

        public double lat { get; set; }

        public string macid { get; set; }
        public string addr { get; set; }

        public string platenumber { get; set; }

        public string fullName { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double lng { get; set; }

        /// <summary>
        /// 经纬度之间距离
        /// </summary>
        public double distance { get; set; }

        /// <summary>
        /// 书否在线
        /// true 在线   false 不在线
        /// </summary>
        public bool? operateState { get; set; }
        /// <summary>
        /// 车色
        /// </summary>
        public string carColor { get; set; }
        /// <summary>
        /// 设备状态  null没有订单   1订单正在进行中  0 订单还没开始下单
        /// </summary>
        public int? VehicleState { get; set; }
    }
}
