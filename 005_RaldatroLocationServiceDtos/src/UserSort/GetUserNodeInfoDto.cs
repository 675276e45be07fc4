using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    ///  用户绑定的所有客户-设备信息  dto  用于反射
    /// </summary>
    public class GetUserNodeInfoDto
    {
        /// <summary>
        /// The summary says this type is filled by reflection, so renaming a property breaks the
        /// mapping. timeZone may be null.
        /// </summary>
        public Guid cust_id { get; set; }
        /// <summary>
        ///  车机imei码
        /// </summary>
        public string imei { get; set; }
        /// <summary>
        ///  设备类型
        /// </summary>
        public string mactype { get; set; }
        /// <summary>
        ///    车机到期时间
        /// </summary>
        public string expire_date { get; set; }
        /// <summary>
        /// 时区
        /// </summary>
        public int? timeZone { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string platenumber { get; set; }
    }
}
