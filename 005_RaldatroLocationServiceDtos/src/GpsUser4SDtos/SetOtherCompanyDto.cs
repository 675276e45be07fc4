namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// Service provider record saved under custid; classify is required here but nullable when read
    /// back.
    /// </summary>
    public class SetOtherCompanyDto
    {
        #region 共有属性
        /// <summary>
        /// 服务商uid
        /// </summary>
        public int custid { get; set; }

        /// <summary>
        /// 服务商名称
        /// </summary>
        public string comp_name { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string notea { get; set; }

        /// <summary>
        /// 服务商地址
        /// </summary>
        public string addr { get; set; }
        /// <summary>
        /// 服务商类别
        /// </summary>
        public int classify { get; set; }
        #endregion
    }
}
