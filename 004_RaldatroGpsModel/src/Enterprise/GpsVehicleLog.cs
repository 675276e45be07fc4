using System;

namespace Raldatro.GpsModel.Enterprise
{
    /// <summary>
    /// 车辆日志
    /// </summary>
    public class GpsVehicleLog
    {
        /// <summary>
        /// AddTime is stamped in UTC when the object is built. A record loaded from storage gets
        /// its stored value only if the loader sets the property after construction.
        /// </summary>
        public GpsVehicleLog()
        {
            // UtcNow is used instead of Now so that log times from different servers can be
            // compared.
            this.AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 系统ID，唯一标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车辆唯一ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 日志类型
        /// </summary>
        public LogEnum LogType { get; set; }
        /// <summary>
        /// 费用
        /// </summary>
        public int Money { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
