using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 授权调用的时候UTC时间入参
    /// </summary>
    public class EmpowerUtcDto
    {
        /// <summary>
        /// 授权设备IMEI
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 授权功能列表
        /// </summary>
        public List<int> FunctionList { get; set; }
    }
}
