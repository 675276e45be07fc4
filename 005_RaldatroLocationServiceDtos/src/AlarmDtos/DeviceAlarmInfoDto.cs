namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// Alarm SMS settings for one device; Times is the SMS send count.
    /// </summary>
    public class DeviceAlarmInfoDto
    {
        /// <summary>
        /// 短信发送次数
        /// </summary>
        public int Times { get; set; }

        /// <summary>
        /// 报警电话
        /// </summary>
        public string AlarmTel { get; set; }

        /// <summary>
        /// 是否开启报警的权限
        /// </summary>
        public bool HasPermission { get; set; }
    }
}
