using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 企业信息
    /// </summary>
    public class WeChatUserSortDto
    {
        /// <summary>
        /// custid is the only non-string key; contact, phone, addr and name are free text with no
        /// format checks in this class.
        /// </summary>
        public Guid custid { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string contact { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string addr { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
    }
}
