using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.RiskResidence
{
    /// <summary>
    /// 车辆风险居留围栏信息
    /// </summary>
    public class GpsResidenceReport
    {
        /// <summary>
        /// Starts the recipient list empty. Id is not generated here and stays Guid.Empty until
        /// assigned.
        /// </summary>
        public GpsResidenceReport()
        {
            UserIdList = new List<Guid>();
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
        /// 告警类型
        /// </summary>
        public int AlertType { get; set; }

        /// <summary>
        /// 告警驿站一共多少个
        /// </summary>
        public int ResidenceCount { get; set; }

        /// <summary>
        /// 设备离开围栏的位置纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 设备离开围栏的位置经度
        /// </summary>
        public double Lon { get; set; }


        /// <summary>
        ///  超时时间(单位分钟)
        /// </summary>
        public int TimeoutTime { get; set; }

        /// <summary>
        ///  概率时间
        /// </summary>
        public DateTime AlertTime { get; set; }
    }
}
