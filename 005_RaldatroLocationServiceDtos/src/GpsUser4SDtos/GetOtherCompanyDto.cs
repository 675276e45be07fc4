namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// Service provider record as read back; uid and classify may be null for older rows.
    /// </summary>
    public class GetOtherCompanyDto
    {
        /// <summary>
        /// 服务端主键id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 服务端名称
        /// </summary>
        public string comp_name { get; set; }

        /// <summary>
        /// 服务端电话号码
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 服务端地址
        /// </summary>
        public string addr { get; set; }

        /// <summary>
        /// 服务端类型
        /// </summary>

        public int? classify { get; set; }

        /// <summary>
        /// Remark text, the same field that SetOtherCompanyDto writes.
        /// </summary>
        public string notea { get; set; }

        /// <summary>
        /// Owning user id, matching custid on the save side.
        /// </summary>
        public int? uid { get; set; }
    }
}
