using System;
namespace Raldatro.GpsModel
{
    /// <summary>
    /// 维修预约处理记录
    /// <value>Id</value>
    /// <value>UserId</value>
    /// <value>Macid</value>
    /// <value>Name</value>
    /// <value>Phone</value>
    /// <value>MotorcycleType</value>
    /// <value>PlateNumber</value>
    /// <value>Service</value>
    /// <value>AppointmentTime</value>
    /// <value>Isdisposed</value>
    /// <value>CreateTime</value>
    /// </summary>
    public class MaintenanceProcessLogging
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 摩托车型
        /// </summary>
        public string MotorcycleType { get; set; }
        /// <summary>
        /// 车牌号码
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 服务项目
        /// </summary>
        public string Service { get; set; }
        /// <summary>
        /// 预约时间
        /// </summary>
        public long AppointmentTime { get; set; }
        /// <summary>
        /// 被处理状态
        /// </summary>
        public User4s.disposedStatus Isdisposed { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 记录生成时间
        /// </summary>
        public long RecordDate { get; set; }
    }
}
