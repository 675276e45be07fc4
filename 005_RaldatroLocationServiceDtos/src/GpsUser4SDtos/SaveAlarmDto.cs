using System;

namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 保存到txalarm表的Dto
    /// </summary>
    public class SaveAlarmDto
    {
        /// <summary>
        /// 存储表主键
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 文本标识
        /// </summary>
        public string notea { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 车主Id
        /// </summary>
        public Guid custId { get; set; }

        /// <summary>
        /// 报警类别
        /// </summary>
        public int? classify { get; set; }

        /// <summary>
        /// 报警时间
        /// </summary>
        public DateTime alarmTime { get; set; }
    }
}
