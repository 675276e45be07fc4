using System;
using Raldatro.GpsModel;

namespace Raldatro.LocationService.Dtos.EquipmentWorkLogDto
{
    /// <summary>
    /// Device boot record; BootTime and Addtime are DateTime here, while the Enterprise DTOs carry
    /// times as long numbers.
    /// </summary>
    public class EquipmentWorkLogDto
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public String Macid { get; set; }

        /// <summary>
        /// 开机时间
        /// </summary>
        public DateTime BootTime { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 摄像头标识是否有效
        /// </summary>
        public bool CamValid { get; set; }

        /// <summary>
        /// 信号类型
        /// </summary>
        public SignalTypeEnum SignalType { get; set; }


    }
}
