using System;

namespace Raldatro.LocationService.Dtos.GpsReservationDtos
{
    /// <summary>
    /// Reservation details as returned to the client; mil is nullable because not every device
    /// reports mileage.
    /// </summary>
    public class GetReservationDto
    {
        /// <summary>
        /// 联系方
        /// </summary>
        public string linkman { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? reserveTime { get; set; }

        /// <summary>
        /// 预约类型
        /// </summary>
        public string reserveType { get; set; }

        /// <summary>
        /// 公里数
        /// </summary>
        public double? mil { get; set; }
    }
}
