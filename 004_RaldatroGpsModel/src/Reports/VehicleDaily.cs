using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 车辆日常记录(加油、保养……)
    /// </summary>
    public class VehicleDaily
    {
        public VehicleDaily()
        {
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 记录类型
        /// </summary>
        public DailyEnum DailyEnum { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public double Money { get; set; }
        /// <summary>
        /// 加油升数
        /// </summary>
        public double FuelUpL { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 附件
        /// </summary>
        public List<ListFile> ListFile { get; set; }
        /// <summary>
        /// 可查看的用户层级
        /// </summary>
        public List<Guid> UserList { get; set; }
        /// <summary>
        /// 添加时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
