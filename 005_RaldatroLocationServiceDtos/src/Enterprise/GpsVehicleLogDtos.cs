using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// 关联车辆日志DTO,用于webapi参数的传递
    /// </summary>
    public class GpsVehicleLogDtos
    {
        /// <summary>
        /// Id主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 设备macid
        /// </summary>
        public String Macid { get; set; }

        /// <summary>
        /// 日志类型 1为维修记录
        /// </summary>
        public int LogType { get; set; }

        /// <summary>
        /// 维修费用消耗保养油钱
        /// </summary>
        public int Money { get; set; }

        /// <summary>
        /// 维修具体信息备注或者路线
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public Int64 AddTime { get; set; }
    }
}
