using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.RiskDeviceSeparation
{
    /// <summary>
    /// 车辆分离信息
    /// </summary>
    public class GpsDeviceSeparationReport
    {
        /// <summary>
        /// Stamps AlertTime in UTC. UserIdList and MacIds are not created here and stay null until
        /// assigned.
        /// </summary>
        public GpsDeviceSeparationReport()
        {
            AlertTime = DateTime.UtcNow;
        }
        /// <summary>
        /// Guid.Empty unless the caller sets it.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 推送的目标用户
        /// </summary>
        public List<Guid> UserIdList { get; set; }

        /// <summary>
        /// MACID
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 绑定对象的Macidlist
        /// </summary>
        public List<string> MacIds { get; set; }

        /// <summary>
        /// 告警类型
        /// </summary>
        public int AlertType { get; set; }

        /// <summary>
        ///  概率时间
        /// </summary>
        public DateTime AlertTime { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
    }
}
