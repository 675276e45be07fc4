using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 过户（过户记录表）
    /// </summary>
    public class ChangeCarProcessLogging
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
        /// 过户人
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 过户人手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 摩托车型号
        /// </summary>
        public string MotorcycleType { get; set; }

        /// <summary>
        /// 过户时间
        /// </summary>
        public long ChangeCarTime { get; set; }

        /// <summary>
        /// 当时行驶公里数
        /// </summary>
        public double SteerKm { get; set; }

        /// <summary>
        /// 预押单类型
        /// </summary>
        public string PreOrderType { get; set; }

        /// <summary>
        /// 预押单金额
        /// </summary>
        public double PreOrderPrice { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 是否处理（0未处理 1已处理）
        /// </summary>
        public User4s.disposedStatus Isdisposed { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }

        /// <summary>
        /// 提交年月
        /// </summary>
        public long RecordDate { get; set; }
    }
}
