using System;

namespace Raldatro.GpsModel.MultiMedia
{
    /// <summary>
    /// APP与设备之间的通讯记录，按天分表
    /// </summary>
    public class AppAndEquipmentCommunication
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 时间(UTC)
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
