using Raldatro.GpsModel.States;
using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 设备工作日志
    /// </summary>
    public class EquipmentWorkLog
    {
        /// <summary>
        /// New logs get their own Id and a UTC add time. BootTime is left at default until a caller
        /// sets it.
        /// </summary>
        public EquipmentWorkLog()
        {
            Id = Guid.NewGuid();
            // UTC time. BootTime carries no such convention in this type.
            Addtime = DateTime.UtcNow;
        }

        /// <summary>
        /// id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 开机时间
        /// </summary>
        public DateTime BootTime { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 开机是否有效
        /// </summary>
        public bool CamValid { get; set; }

        /// <summary>
        /// 信号类型
        /// </summary>
        public SignalTypeEnum SignalType { get; set; }
    }
}
