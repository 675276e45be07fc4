namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 账号设备统计
    /// </summary>
    public class GetMacCounrBDto
    {
        /// <summary>
        /// 最大账户
        /// </summary>
        public int allCount { set; get; }
        /// <summary>
        /// 七天内上线设备
        /// </summary>
        public int sevenCount { get; set; }

        /// <summary>
        /// sixty has no comment and its period is not stated. expireDate is a string while the
        /// other members are int counts. threeCount counts devices expiring within three days that
        /// have stayed offline since the previous day.
        /// </summary>
        public int sixty { set; get; }
        /// <summary>
        /// 过去过期
        /// </summary>
        public int expiredCount { set; get; }
        /// <summary>
        /// 过去过期设备时间
        /// </summary>
        public string expireDate { set; get; }
        /// <summary>
        /// 过去离线设备
        /// </summary>
        public int OffallCount { set; get; }
        /// <summary>
        /// 过去三小时离线数量
        /// </summary>
        public int three_HourCount { set; get; }
        /// <summary>
        /// 过去24小时内到期
        /// </summary>
        public int oneCount { set; get; }
        /// <summary>
        /// 到期离线设备：3天内到期，且离线隔天视为离线设备
        /// </summary>
        public int threeCount { set; get; }
        /// <summary>
        /// 过去7天有到期的设备
        /// </summary>
        public int OFFsevenCount { set; get; }
    }
}
