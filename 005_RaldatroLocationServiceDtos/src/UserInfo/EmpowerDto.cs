using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 授权出参
    /// </summary>
    public class EmpowerDto
    {
        /// <summary>
        /// 记录Id
        /// </summary>
        public string EmpowerId { get; set; }
        /// <summary>
        /// 供权人Id
        /// </summary>
        public string CustId { get; set; }
        /// <summary>
        /// 授权人Id
        /// </summary>
        public string Authorized { get; set; }
        /// <summary>
        /// 授权设备IMEI
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 授权设备Id
        /// </summary>
        public string EquipmentId { get; set; }
        /// <summary>
        /// 是否已过期，1：过期，0：未过期
        /// </summary>
        public int IsExpire { get; set; }
        /// <summary>
        /// 授权开始时间
        /// </summary>
        public long StartTime { get; set; }
        /// <summary>
        /// 授权结束时间
        /// </summary>
        public long EndTime { get; set; }
        /// <summary>
        /// 授权功能列表
        /// </summary>
        public List<int> FunctionList { get; set; }
        /// <summary>
        /// 设置权限的时间
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 供权人名称
        /// </summary>
        public string CustName { get; set; }
        /// <summary>
        /// 授权人名称
        /// </summary>
        public string AuthorizedName { get; set; }
        /// <summary>
        /// 授权人账号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 授权设备名称
        /// </summary>
        public string VehicleName { get; set; }
    }
}
