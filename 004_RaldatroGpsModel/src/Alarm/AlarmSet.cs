namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 报警配置
    /// </summary>
    public class AlarmSet
    {
        /// <summary>
        /// The nested configs are created up front so readers never see null before they are
        /// assigned.
        /// </summary>
        public AlarmSet()
        {
            DisplacementConfig = new DisplacementAlarmConfig();
            OffLineAlarmInterferenceConfig = new OffLineAlarmInterferenceAlarmConfig();
        }
        /// <summary>
        /// 断电、离线，指该功能开启或关闭
        /// </summary>
        public AlarmSetEnum OffLineAlarmInterferenceAlarm { get; set; }

        /// <summary>
        /// 断电、离线，指该项配置内容
        /// </summary>
        public OffLineAlarmInterferenceAlarmConfig OffLineAlarmInterferenceConfig { get; set; }

        /// <summary>
        /// 位移，指该功能开启或关闭
        /// </summary>
        public AlarmSetEnum DisplacementAlarm { get; set; }

        /// <summary>
        /// 位移，指该项配置内容
        /// </summary>
        public DisplacementAlarmConfig DisplacementConfig { get; set; }

        /// <summary>
        /// 超速报警 指该功能开启或关闭
        /// </summary>
        public AlarmSetEnum OverSpeedAlarm { get; set; }

        /// <summary>
        /// 多边形报警 指该功能开启或关闭
        /// </summary>
        public AlarmSetEnum PolygonFenceAlarm { get; set; }
        /// <summary>
        /// 报警推送
        /// </summary>
        public AlarmSetEnum AlarmPush { get; set; }
    }

    /// <summary>
    /// 断电、离线 开关配置
    /// </summary>
    public class OffLineAlarmInterferenceAlarmConfig
    {
        public OffLineAlarmInterferenceAlarmConfig()
        {
            // The defaults are 10 for interference and 15 for offline. These thresholds have no
            // unit stated here.
            InterferenceTime = 10;
            OfflineTime = 15;
        }
        /// <summary>
        /// 断电、离线阀值
        /// </summary>
        public int InterferenceTime { get; set; }
        /// <summary>
        /// 离线阀值
        /// </summary>
        public int OfflineTime { get; set; }
    }



    /// <summary>
    /// 位移开关配置
    /// </summary>
    public class DisplacementAlarmConfig
    {
        public DisplacementAlarmConfig()
        {
            // By default repeat is off, the interval is 300, auto-defence is on, and the count is
            // 1.
            Repeat = RepeatEnum.No;
            RepeatTime = 300;
            // AutoDefenceEnum.Open is 0, whereas AlarmSetEnum.Open is 1. Do not compare these
            // enums by number.
            AutoDefence = AutoDefenceEnum.Open;
            AlarmCount = 1;
        }
        /// <summary>
        /// 重复报警
        /// </summary>
        public RepeatEnum Repeat { get; set; }
        /// <summary>
        /// 自动设防
        /// </summary>
        public AutoDefenceEnum AutoDefence { get; set; }
        /// <summary>
        /// 报警间隔时间
        /// </summary>
        public int RepeatTime { get; set; }
        /// <summary>
        /// 报警次数
        /// </summary>
        public int AlarmCount { get; set; }

        /// <summary>
        /// 短信载体
        /// </summary>
        public byte AlarmClass { get; set; }
    }
}
