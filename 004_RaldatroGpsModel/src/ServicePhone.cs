using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_ServicePhone  数据对象
    /// </summary>		
    public class ServicePhone
    {
        /// <summary>
        /// 唯一Id		
        /// </summary>		
        public Guid Id { get; set; }

        /// <summary>
        /// 用户Id		
        /// </summary>		
        public Guid UserId { get; set; }

        /// <summary>
        /// 交通执法电话		
        /// </summary>		
        public string TrafficPolice { get; set; }

        /// <summary>
        /// 服务商维修服务电话		
        /// </summary>		
        public string Maintenance { get; set; }

        /// <summary>
        /// 服务商保险模块电话		
        /// </summary>		
        public string Insurance { get; set; }

        /// <summary>
        /// 服务商年检模块		
        /// </summary>		
        public string AnnualAudit { get; set; }

        /// <summary>
        /// 服务商过户模块		
        /// </summary>		
        public string Transfer { get; set; }

        /// <summary>
        /// 意外情况救援		
        /// </summary>		
        public string AccidentRescue { get; set; }

        /// <summary>
        /// 服务商服务模块		
        /// </summary>		
        public string Service { get; set; }

        /// <summary>
        /// 设置成功时间		
        /// </summary>		
        public long SetTime { get; set; }
    }
}
