using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// value and label suit a dropdown pair, and Id is the record key.
    /// </summary>
    public class SearchEquipmentDto
    {
        /// <summary>
        /// 终端Id
        /// </summary>
        public string value { set; get; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string label { set; get; }
        /// <summary>
        /// 终端配置Hash
        /// </summary>
        public string Macid { set; get; }
        /// <summary>
        /// 主键GUID
        /// </summary>
        public Guid Id { set; get; }
    }
}
