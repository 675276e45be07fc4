using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 保险 预约记录
    /// </summary>
    public class InsuranceBookingProcessLogging
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// gps设备编号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 提交保险预约人姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 提交保险预约人手机号码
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
        /// 添加时间
        /// </summary>
        public long CreateTime { get; set; }

        /// <summary>
        /// 提交年月
        /// </summary>
        public long RecordDate { get; set; }
    }
}
