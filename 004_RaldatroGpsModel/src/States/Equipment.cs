using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// GPS设备报警推送规则
    /// </summary>
    public class GpsUserServerConfig
    {
        /// <summary>
        /// Every nested object and collection is created up front, so rule checks can read them
        /// without null tests. PresetIssue is the exception: it is not created here and stays null
        /// until it is assigned.
        /// </summary>
        public GpsUserServerConfig()
        {
            Protec = new Protection();
            Fuel = new FuelConfig();
            Admin = new AdminEquipment();
            Versio = new Versions();
            ServiceInfo = new ServiceProvider();
            // The main and secondary irregular tanks each hold their own list of value-to-fuel
            // pairs.
            IrregularFuels = new List<FuelsConfig>();
            IrregularFuelTwo = new List<FuelsConfig>();
            // TelPush and SMSPush are separate instances, so changing phone push settings leaves
            // SMS push settings untouched.
            TelPush = new InstantPhonePush();
            SMSPush = new InstantPhonePush();
            DeviceBindingList = new List<DeviceBinding>();
            ResidenceDataList = new List<ResidenceData>();
            // A HashSet, so binding the same route twice keeps only one entry.
            RouteList = new HashSet<Guid>();

            SetStatus = new Dictionary<string, string>();

            ShowAlarm = new List<int>();

            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 设备MACID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 围栏设置
        /// </summary>
        public Protection Protec { get; set; }      
        /// <summary>
        /// 油价（单位：元）
        /// </summary>
        public double OilPrice { get; set; }
        /// <summary>
        /// 设备的油量信息
        /// </summary>
        public FuelConfig Fuel { get; set; }
        /// <summary>
        /// 管理平台设置
        /// </summary>
        public AdminEquipment Admin { get; set; }
        /// <summary>
        /// 离线报警
        /// </summary>
        public bool? offlineAlarm { get; set; }
        /// <summary>
        /// 隐藏密码
        /// </summary>
        public string hidingPwd { get; set; }
        /// <summary>
        /// 物联网卡SIM卡
        /// </summary>
        public string ICCID { get; set; }
        /// <summary>
        /// 设备版本号
        /// </summary>
        public Versions Versio { get; set; }
        /// <summary>
        /// 服务器跟进信息
        /// </summary>
        public ServiceProvider ServiceInfo { get; set; }
        /// <summary>
        /// 视频配置信息
        /// </summary>
        public string VideoConfig { get; set; }
        /// <summary>
        /// 高温阈值
        /// </summary>
        public double? HighTempAlarm { get; set; }
        /// <summary>
        /// 低温阈值
        /// </summary>
        public double? LowTempAlarm { get; set; }
        /// <summary>
        /// 不规则油箱
        /// </summary>
        public List<FuelsConfig> IrregularFuels { get; set; }
        /// <summary>
        /// 不规则油箱副油箱
        /// </summary>
        public List<FuelsConfig> IrregularFuelTwo { get; set; }
        /// <summary>
        /// 简即报警电话推送
        /// </summary>
        public InstantPhonePush TelPush { get; set; }
        /// <summary>
        /// 简即报警短信推送
        /// </summary>
        public InstantPhonePush SMSPush { get; set; }
        /// <summary>
        /// 风险车辆绑定
        /// </summary>
        public List<DeviceBinding> DeviceBindingList { get; set; }
        /// <summary>
        /// 风险居留围栏
        /// </summary>
        public List<ResidenceData> ResidenceDataList { get; set; }
        /// <summary>
        /// GPS超时时间，单位：秒
        /// </summary>
        public int TimeoutTime { get; set; }
        /// <summary>
        /// 所属区域ID
        /// </summary>
        public Guid? RegionId { get; set; }
        /// <summary>
        /// 胎压报警高压阈值
        /// </summary>
        public double HighPressure { get; set; }
        /// <summary>
        /// 胎压报警低压阈值
        /// </summary>
        public double LowPressure { get; set; }
        /// <summary>
        /// 胎温报警高温阈值
        /// </summary>
        public double HighTem { get; set; }
        /// <summary>
        /// 详细设置
        /// </summary>
        public Dictionary<string, string> SetStatus { get; set; }
        /// <summary>
        /// 预设指令
        /// </summary>
        public Dictionary<IssueEnum, string> PresetIssue { get; set; }
        /// <summary>
        /// 绑定的路线Id集合
        /// </summary>
        public HashSet<Guid> RouteList { get; set; }

        /// <summary>
        /// OBD预警显示  1发动机OBD无法识别(无响应，可能是无响应或未接上OBD) 2自行点亮，有可能是发生严重故障 3标记，警告运营商
        /// PC120中应用
        /// </summary>
        public List<int> ShowAlarm { get; set; }
        /// <summary>
        /// 速度限制
        /// </summary>
        public double? SpeedLimit { get; set; }
        /// <summary>
        /// 骑行限速持续时间（秒）
        /// </summary>
        public double SpeedDuration { get; set; }
        /// <summary>
        /// 额外数据信息
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }

    /// <summary>
    /// 居住围栏
    /// </summary>
    public class ResidenceData
    {
        /// <summary>
        /// AddTime is stamped in UTC, not local time, and the Id is new for each fence. Both are
        /// overwritten when a stored record is loaded.
        /// </summary>
        public ResidenceData()
        {
            AddTime = DateTime.UtcNow;
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// 围栏Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 居住地名称
        /// </summary>
        public string ResidenceName { get; set; }
        /// <summary>
        /// 类型 0.警戒区域  1.住户区域
        /// </summary>
        public int ResidenceType { get; set; }
        /// <summary>
        ///  纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        ///  经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 半径 米
        /// </summary>
        public int Radius { get; set; }
        /// <summary>
        ///  备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }

    /// <summary>
    /// 风险车辆绑定
    /// </summary>
    public class DeviceBinding
    {
        /// <summary>
        /// AddTime is stamped in UTC. There is no Id here, so a binding is known only by its Macid.
        /// </summary>
        public DeviceBinding()
        {

            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// MACID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        ///  半径
        /// </summary>
        public int Radius { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }

    /// <summary>
    /// 服务商信息
    /// </summary>
    public class ServiceProvider
    {
        /// <summary>
        /// 违章推送次数
        /// </summary>
        public int PushLimitedCount { get; set; }
        /// <summary>
        /// 保养推送次数
        /// </summary>
        public int PushMaintainCount { get; set; }
        /// <summary>
        /// 保养里程提前推送次数
        /// </summary>
        public int PushMaintainMilCount { get; set; }
        /// <summary>
        /// 保险推送次数
        /// </summary>
        public int PushInsuranceCount { get; set; }
        /// <summary>
        /// 下次违章时间
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public long LimitedTime { get; set; }
        /// <summary>
        /// 下次保养日子
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public long MaintainTime { get; set; }
        /// <summary>
        /// 下次保养里程
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public int MaintainMil { get; set; }
        /// <summary>
        /// 下次保险时间
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public long InsuranceTime { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public string FrameNumber { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        [Obsolete("使用车辆档案表", false)]
        public string EngineNumber { get; set; }
        /// <summary>
        /// 轮胎这次提醒更换距离
        /// </summary>
        [Obsolete("不在使用", false)]
        public int TireReplace { get; set; }
        /// <summary>
        /// 距离轮胎推送次数
        /// </summary>
        [Obsolete("不在使用", false)]
        public int PushTireCount { get; set; }
        /// <summary>
        /// 刹车这次提醒更换距离
        /// </summary>
        [Obsolete("不在使用", false)]
        public int BrakeReplace { get; set; }
        /// <summary>
        /// 距离刹车推送次数
        /// </summary>
        [Obsolete("不在使用", false)]
        public int PushBrakeCount { get; set; }
        /// <summary>
        /// 机油这次提醒更换距离
        /// </summary>
        [Obsolete("不在使用", false)]
        public int OilReplace { get; set; }
        /// <summary>
        /// 距离机油推送次数
        /// </summary>
        [Obsolete("不在使用", false)]
        public int PushOilCount { get; set; }
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    public class Versions
    {
        /// <summary>
        /// 软件版本号
        /// </summary>
        public string macVersion { get; set; }
        /// <summary>
        /// 硬件本版号
        /// </summary>
        public string macHVersion { get; set; }
        /// <summary>
        /// 升级软件中
        /// </summary>
        public string macSVersion { get; set; }
    }

    /// <summary>
    /// 围栏保护信息
    /// </summary>
    public class Protection
    {
        /// <summary>
        /// 经度
        /// </summary>
        public double? Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double? Lat { get; set; }

        /// <summary>
        /// 半径，单位：米
        /// </summary>
        public double? Radius { get; set; }

        /// <summary>
        /// 防护开关，true：开启，false：关闭
        /// </summary>
        public bool? ProtectionSwitch { get; set; }

        /// <summary>
        /// 最后出入围栏时间
        /// </summary>
        public DateTime? LastFenceAlarmTime { get; set; }
    }

    /// <summary>
    /// 管理平台设置
    /// </summary>
    public class AdminEquipment
    {
        /// <summary>
        /// 第一个管理平台SIM卡号
        /// </summary>
        public string Admin1 { get; set; }
        /// <summary>
        /// 第二个管理平台SIM卡号
        /// </summary>
        public string Admin2 { get; set; }
        /// <summary>
        /// 第三个管理平台SIM卡号
        /// </summary>
        public string Admin3 { get; set; }
        /// <summary>
        /// 第一个管理平台通信电话号
        /// </summary>
        public string AdminTel1 { get; set; }
        /// <summary>
        /// 第二个管理平台通信电话号
        /// </summary>
        public string AdminTel2 { get; set; }
        /// <summary>
        /// 第三个管理平台通信电话号
        /// </summary>
        public string AdminTel3 { get; set; }
        /// <summary>
        /// 第一个GPS超级管理平台SIM卡号
        /// </summary>
        public string Superadmin1 { get; set; }
        /// <summary>
        /// 第二个GPS超级管理平台SIM卡号
        /// </summary>
        public string Superadmin2 { get; set; }
        /// <summary>
        /// 第一个GPS超级管理平台通信电话号
        /// </summary>
        public string SuperadminTel1 { get; set; }
        /// <summary>
        /// 第二个GPS超级管理平台通信电话号
        /// </summary>
        public string SuperadminTel2 { get; set; }
    }
    /// <summary>
    /// 油量配置
    /// </summary>
    public class FuelsConfig
    {
        /// <summary>
        /// AD值
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// 油量读数
        /// </summary>
        public double Fuel { get; set; }
    }
    /// <summary>
    /// 设备的油量信息
    /// </summary>
    [Obsolete("已过期后期在不规则油箱上直接兼容规则油箱", false)]
    public class FuelConfig
    {
        /// <summary>
        /// 最大油量传感器电压，单位：mV
        /// </summary>
        public double? MaxFuelV { get; set; }

        /// <summary>
        /// 最小的油量传感器电压，单位：mV
        /// </summary>
        public double? MinFuelV { get; set; }

        /// <summary>
        /// 油箱大小，单位：升
        /// </summary>
        public double? FuelSize { get; set; }

        /// <summary>
        /// 每百公里的油量消耗，单位：升
        /// </summary>
        public double? FuelPerHKM { get; set; }

        /// <summary>
        /// 当前油量传感器电压，单位：mV
        /// </summary>
        public double? FuelV { get; set; }

        /// <summary>
        /// 油量报警值，默认为0，即默认不开启油量报警
        /// 单位：升
        /// </summary>
        public double? AlarmFuel { get; set; }
    }
}
