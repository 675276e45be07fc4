/*
 * Returns a total count with a list of UserRowDto rows, each a macid, fullName and ptype string.
 */
using Raldatro.GpsModel.Route;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 查询设备IMEI绑定的电子围栏
    /// </summary>
    public class SelectLatLngBymacidDto
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { set; get; }
        /// <summary>
        /// Not initialized, so Rows is null until a caller assigns it.
        /// </summary>
        public List<UserRowDto> Rows { set; get; }
    }

    public class UserRowDto
    {
        public string macid { set; get; }

        public string fullName { set; get; }

        public string ptype { set; get; }
    }
}
