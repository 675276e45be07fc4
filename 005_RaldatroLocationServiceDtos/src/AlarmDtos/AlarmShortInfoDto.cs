using System;

namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// 获取告警列表 Apps模式
    /// </summary>
   public class AlarmShortInfoDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 设备名
        /// </summary>
        public string fullName { get; set; }        
        /// <summary>
        /// 速度
        /// </summary>
        public double speed { get; set; }
        /// <summary>
        /// 报警分类
        /// </summary>
        public int classify { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double lon { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double lat { get; set; }
        /// <summary>
        /// 报警时间
        /// </summary>
        public string ptime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Notea { get; set; }
    }
}
