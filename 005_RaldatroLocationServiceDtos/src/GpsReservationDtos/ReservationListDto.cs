using System;

namespace Raldatro.LocationService.Dtos.GpsReservationDtos
{
    /// <summary>
    /// 预约的列表Dto
    /// </summary>
    public class ReservationListDto
    {
        /// <summary>
        /// 预约Id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 联系方
        /// </summary>
        public string linkman { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? reserveTime { get; set; }

        /// <summary>
        /// 预约类型
        /// </summary>
        public string reserveType { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 描写
        /// </summary>
        public string depiction { get; set; }

        /// <summary>
        /// 预约状态true为已经确认
        /// </summary>
        public bool? reserveStatus { get; set; }

    }
}
