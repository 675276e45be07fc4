namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// sim_id holds the IMEI while sim holds the card number. expire_date and installationTime are
    /// longs, so times travel as numeric timestamps, not formatted strings.
    /// </summary>
    public class DeviceListDto
    {
        /// <summary>
        /// imei号
        /// </summary>
        public string sim_id { set; get; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string user_name { set; get; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string sim { set; get; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string product_type { set; get; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public long expire_date { set; get; }
        /// <summary>
        /// 入库时间(安装时间)
        /// </summary>
        public long installationTime { set; get; }

    }
}
