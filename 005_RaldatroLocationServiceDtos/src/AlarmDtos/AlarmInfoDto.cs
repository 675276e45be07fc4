using System;

namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// 告警信息dto
    /// </summary>
    public class AlarmInfoDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备名
        /// </summary>
        public string Fullname { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 经度 纠偏后
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 纬度 纠偏后
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 类型 AlarmClassifyEnum
        /// </summary>
        public int Classify { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public double Dir { get; set; }

        /// <summary>
        /// 附加参数描述
        /// </summary>
        public int ClassifyDescribe { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Ptime { get; set; }
        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 已读
        /// </summary>
        public bool Visited { get; set;}

        /// <summary>
        /// 备注
        /// </summary>
        public string Notea { get; set; }

    }
}
