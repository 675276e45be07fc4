/*
 * Holds a device lookup result. SearchDeviceInfoDto pairs a relation list of UserSortInfoDto
 * entries with one DeviceInfoDto detail, and its constructor creates both, so an unfilled result
 * is empty rather than null.
 */
using Raldatro.FastTransaction.Data;
using System;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SearchDeviceInfoDto
    {
        public SearchDeviceInfoDto()
        {
            relation = new List<UserSortInfoDto>();
            detail = new DeviceInfoDto();
        }
        public List<UserSortInfoDto> relation { get; set; }
        public DeviceInfoDto detail { get; set; }
    }
    public class UserSortInfoDto
    {
        /// <summary>
        /// id and pid are both Guids and default to Guid.Empty when not set, so an empty value
        /// cannot be told apart from an unassigned one.
        /// </summary>
        public System.Guid id { get; set; }
        public string name { get; set; }
        public string contact { get; set; }
        public string phone { get; set; }
        public string login_name { get; set; }
        public Guid pid { get; set; }
    }
    /// <summary>
    /// use_time and expire_date are kept as strings, so their format is set by whoever fills them.
    /// </summary>
    public class DeviceInfoDto
    {
        /// <summary>
        /// 设备合作用户Id
        /// </summary>
        public System.Guid user_id { get; set; }
        /// <summary>
        /// 设备Imei
        /// </summary>
        public string imei { get; set; }
        /// <summary>
        /// 设备绑定的人(关联人)姓名
        /// </summary>
        public string user_name { get; set; }
        /// <summary>
        /// 终端绑定手机号
        /// </summary>
        public string phone_num { get; set; }
        /// <summary>
        /// 启用时间
        /// </summary>
        public string use_time { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string car_num { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string mactype { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remarks { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public string expire_date { get; set; }
    }
}
