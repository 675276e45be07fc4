/*
 * Gives three shapes for service-provider data: a query carrying trade, device macid, map type and
 * a coordinate, a listed provider with its own coordinate and a distance, and a short contact
 * record. The query and list types share trade, lat and lng, but nothing here computes distance
 * from them.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 查看服务商传给前台的实体类
    /// </summary>
    public class ServiceProvidersParameterDto
    {
        /// <summary>服务商类型</summary>
        public string trade { get; set; }
        /// <summary>车机的macid</summary>
        public string macid { get; set; }
        /// <summary>使用的是那种地图</summary>
        public string mapType { get; set; }
         /// <summary>
         /// lat and lng are plain doubles, so an omitted coordinate reads as 0 rather than null.
         /// </summary>
         public double lat { get; set; }
         public double lng { get; set; }
    }
    /// <summary>
    /// 服务商列表
    /// </summary>
    public class ServiceProvidersDto
    {
        /// <summary>Id</summary>
        public Guid id { get; set; }
        /// <summary>部门名字(省市地市)</summary>
        public string deptname { get; set; }
        /// <summary>电话</summary>
        public string tel { get; set; }
        /// <summary>联系人</summary>
        public string contact { get; set; }
        /// <summary>维度</summary>
        public double lat { get; set; }
        /// <summary>行业</summary>
        public string trade { get; set; }
        /// <summary>地址</summary>
        public string addr { get; set; }
        /// <summary>电子邮箱</summary>
        public string email { get; set; }
        /// <summary>
        /// totalMacCount is nullable, unlike the other numeric fields, so a provider can come back
        /// with no count at all.
        /// </summary>
        public int? totalMacCount { get; set; }
        /// <summary>经度</summary>
        public double lng { get; set; }
        /// <summary>距离</summary>
        public double distance { get; set; }
    }

    /// <summary>
    /// 获取服务商信息Dto
    /// </summary>
    public class GetServiceProviderInfoDto
    {
        /// <summary>地址</summary>
        public string Addr { get; set; }
        /// <summary>电话号码</summary>
        public string Tel { get; set; }
        /// <summary>联系人</summary>
        public string Contact { get; set; }
        /// <summary>	部门名</summary>
        public string Deptname { get; set; }
    }
}
