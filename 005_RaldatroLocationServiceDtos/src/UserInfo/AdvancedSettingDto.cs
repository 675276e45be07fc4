namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// The three flags are independent bools. UncontactTime is an int whose unit is not stated, and
    /// it is 0 when unset.
    /// </summary>
    public class AdvancedSettingDto
    {
        /// <summary>
        /// 离线告警
        /// </summary>
        public bool OffLineAlarm { set; get; }
        /// <summary>
        /// Wifi数据
        /// </summary>
        public bool WifiOpen { set; get; }
        /// <summary>
        /// LBS数据
        /// </summary>
        public bool LbsOpen { set; get; }
        /// <summary>
        /// 设置超时无联系告警时间
        /// </summary>
        public int UncontactTime { set; get; }
    }
}
