using System;

namespace Raldatro.LocationService.Dtos.GpsReservationDtos
{
    /// <summary>
    /// 提交预约表Dto
    /// </summary>
    public class ReservationDto
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 联系方
        /// </summary>
        public string linkman { get; set; }

        /// <summary>
        /// 预约类型
        /// </summary>
        public string reserveType { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? reserveTime { get; set; }

        /// <summary>
        /// 提交时间
        /// </summary>
        public DateTime? submitTime { get; set; }

        /// <summary>
        /// 由客户端生成唯一的Id
        /// </summary>
        public Guid SortID { get; set; }

        /// <summary>
        /// 预约状态null表示没有确定true表示确定
        /// </summary>
        public bool? reserveStatus { get; set; }


    }
}
