using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 年检（预约列表）
    /// </summary>
    public class AnnualAuditProcessLogging
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// gps设备编号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 年检人姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 年检人手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 用户车牌号
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public long AppointmentTime { get; set; }

        /// <summary>
        /// 是否处理（0未处理 1已处理）
        /// </summary>
        public User4s.disposedStatus Isdisposed { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }

        /// <summary>
        /// 提交年月t
        /// </summary>
        public long RecordDate { get; set; }
    }
}
