using System;

namespace Raldatro.LocationService.Dtos.AppBlue
{
    /// <summary>
    /// 脉冲相关
    /// </summary>
    public class getServiceDtos
    {
        /// <summary>
        /// 保险日期
        /// </summary>
        public DateTime insuranceDate { get; set; }
        /// <summary>
        /// 年审日期
        /// </summary>
        public DateTime annualAuditDate { get; set; }
        /// <summary>
        /// 保养电话
        /// </summary>
        public string stel { get; set; }
        /// <summary>
        /// 下次保养里程
        /// </summary>
        public string nextMantanceMil { get; set; }
        /// <summary>
        /// 下次保养时间
        /// </summary>
        public DateTime nextMantanceDate { get; set; }
    }
}
