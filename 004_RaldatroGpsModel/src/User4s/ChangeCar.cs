using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 4s网上预约换车
    /// </summary>
    public class ChangeCar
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
        /// 车型
        /// </summary>
        public string MotorcycleType { get; set; }
        /// <summary>
        /// 过户提醒时间
        /// </summary>
        public long ChangeCarTime { get; set; }
        /// <summary>
        /// 方向机行驶公里
        /// </summary>
        public double SteerKm { get; set; }
        /// <summary>
        /// 预约提车类型
        /// </summary>
        public string PreOrderType { get; set; }
        /// <summary>
        /// 预约提车价格
        /// </summary>
        public double PreOrderPrice { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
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
