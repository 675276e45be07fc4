namespace Raldatro.GpsModel.Warn
{
    using System;
    /// <summary>
    /// GPS报警推送
    /// CS端在线实时推送报警，当设备处于在线并且设置SysPars.DeviceWarnSwitch打开的情况下设备报警会持续推送
    /// 无法直接存储为报警历史:经纬度有可能为零，需要进行地址解析；地址解析后才能存储为报警数据
    /// </summary>
    public class GpsWarnPush
    {
        public GpsWarnPush()
        {
            // A new Guid is made per push, so two pushes of the same device event still get
            // different Ids.
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// 数据标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 设备发生时间
        /// </summary>
        public long PTime { get; set; }
        /// <summary>
        /// 历史报警Id
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public int Dir { get; set; }
        /// <summary>
        /// 类型id
        /// </summary>
        public int Classify { get; set; }
        /// <summary>
        /// 描述id
        /// </summary>
        public int Describe { get; set; }
        /// <summary>
        /// 备注  enAddress-adress-city-[isRead:1已读，为空或0未读]
        /// </summary>
        public string Notea { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 实时推送的用户类型
        /// </summary>
        public UserTypeEnum UserType { get; set; }
        /// <summary>
        /// 是否父账户
        /// </summary>
        public bool IsParent { get; set; }

    }
}
