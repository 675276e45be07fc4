/*
 * Wraps a page of DeviceListDto rows with TotalCount and TotalPage, both set by callers, not
 * derived here.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class DeviceListPaging
    {
        public DeviceListPaging()
        {
            // Starts empty, so List is not null right after construction.
            List = new List<DeviceListDto>();
        }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalCount { set; get; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage { set; get; }
        /// <summary>
        /// 设备列表
        /// </summary>
        public List<DeviceListDto> List { set; get; }
    }
}
