using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 4s网上预约保养
    /// </summary>
    public class Maintenance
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
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车型
        /// </summary>
        public string MotorcycleType { get; set; }
        /// <summary>
        /// 服务项目
        /// </summary>
        public string Service { get; set; }
        /// <summary>
        /// 预约时间
        /// </summary>
        public long AppointmentTime { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public disposedStatus Isdisposed { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }
    }
}
