using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// FunctionList here is a comma-separated string, while EmpowerUtcDto and EmpowerDto carry it
    /// as List&lt;int&gt;. StartTime and EndTime are long timestamps, and nothing here checks that
    /// EndTime follows StartTime.
    /// </summary>
    public class EmpowerAddDto
    {
        /// <summary>
        /// 供权人Id
        /// </summary>
        public Guid CustId { get; set; }
        /// <summary>
        /// 授权人Id
        /// </summary>
        public string Authorized { get; set; }
        /// <summary>
        /// 授权设备IMEI
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 授权开始时间
        /// </summary>
        public long StartTime { get; set; }
        /// <summary>
        /// 授权结束时间
        /// </summary>
        public long EndTime { get; set; }
        /// <summary>
        /// 授权功能列表，英文逗号隔开
        /// </summary>
        public string FunctionList { get; set; }
    }
}
