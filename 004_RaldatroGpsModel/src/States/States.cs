using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{  
    /// <summary>
    /// 设备状态记录表
    /// </summary>
    public class GpsStatus
    {
        /// <summary>
        /// Starts both dictionaries empty so callers can add keys at once without a null check; a
        /// serializer that sets the properties later can still leave them null.
        /// </summary>
        public GpsStatus()
        {
            // ExtData and TempData are separate maps, so a key written to one is never seen in the
            // other.
            ExtData = new Dictionary<string, string>();
            TempData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 设备ID号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 设备GPS经度
        /// </summary>
        public double? Lon { get; set; }

        /// <summary>
        /// 设备GPS纬度
        /// </summary>
        public double? Lat { get; set; }

        /// <summary>
        /// ACC状态，0：OFF  1：ON
        /// </summary>
        public bool? AccState { get; set; }

        /// <summary>
        /// ACC状态最后更新时间
        /// </summary>
        public DateTime? AccUpTime { get; set; }

        /// <summary>
        /// GPS定位时间
        /// </summary>
        public DateTime? GpsTime { get; set; }

        /// <summary>
        /// 状态更新时间
        /// </summary>
        public DateTime? UpdTime { get; set; }

        /// <summary>
        /// 最后一次GPS上传时间（存储GPS到后台的最后上传时间）
        /// </summary>
        /// <remarks>
        /// UpdTime与LastUpGpsTime区别：
        /// 1、UpdTime为其它任何数据包的最后上传时间，包括心跳包
        /// 2、LastUpGpsTime在（GPS超时报警中会用到）
        /// </remarks>
        public DateTime? LastUpGpsTime { get; set; }

        /// <summary>
        /// 速度（km/h）
        /// </summary>
        public double? Speed { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public double? Dir { get; set; }

        /// <summary>
        /// LBS纬度
        /// </summary>
        public double? Llat { get; set; }

        /// <summary>
        /// LBS经度
        /// </summary>
        public double? Llon { get; set; }

        /// <summary>
        /// LBS定位精度（单位：米）
        /// </summary>
        public int LPrecision { get; set; }

        /// <summary>
        /// LBS定位时间
        /// </summary>
        public DateTime? LBSTime { get; set; }

        /// <summary>
        /// WiFi纬度
        /// </summary>
        public double? Wlat { get; set; }

        /// <summary>
        /// WiFi经度
        /// </summary>
        public double? Wlon { get; set; }

        /// <summary>
        /// WiFi定位精度（单位：米）
        /// </summary>
        public int WPrecision { get; set; }

        /// <summary>
        /// WiFi定位时间
        /// </summary>
        public DateTime? WifiTime { get; set; }

        /// <summary>
        /// 最后一次心跳包收到时间
        /// </summary>
        public DateTime? HeartTime { get; set; }

        /// <summary>
        /// 定位类型（0：GPS 1：LBS 2：WiFi）
        /// </summary>
        public SignalTypeEnum? SignalType { get; set; }

        /// <summary>
        /// Mil值
        /// </summary>
        public double? Mil { get; set; }

        /// <summary>
        /// 设备高度
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// GPS数据有效性，true：有效，false：无效
        /// （为无效的情况下，很多字段是不可信的，比如Speed，Dir）
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// GPS卫星数量
        /// </summary>
        public byte? GpsCount { get; set; }

        /// <summary>
        /// GSM信号值
        /// </summary>
        public byte? GsmLevel { get; set; }

        /// <summary>
        /// 油量控制状态，0：断油，1：正常
        /// </summary>
        public bool? OilState { get; set; }

        /// <summary>
        /// 当前油量传感器电压，单位：mV
        /// </summary>
        public double? Oil { get; set; }

        /// <summary>
        /// 副油量传感器电压，单位：mV
        /// </summary>
        public double? ViceOil { get; set; }

        /// <summary>
        /// 设备防护状态，true：设防，false：撤防
        /// </summary>
        public bool? ProtectState { get; set; }

        /// <summary>
        /// 电门状态，true：电门已开，false：电门已关
        /// </summary>
        public bool? DoorState { get; set; }

        /// <summary>
        /// 设备外部供电状态，true：断电，false：通电
        /// </summary>
        public bool? ElecState { get; set; }

        /// <summary>
        /// 物品保险匣状态，true：被撬开，false：正常
        /// </summary>
        public bool? SafeBagState { get; set; }

        /// <summary>
        /// 外部供电电压，单位：V
        /// </summary>
        public double? PowerV { get; set; }

        /// <summary>
        /// 备用电池电压，单位：V
        /// </summary>
        public double? BetteryV { get; set; }

        /// <summary>
        /// 转向状态（num：表示转向角度，例如：0x0064表示向右转，角度为100）
        /// </summary>
        public int? ClockwiseState { get; set; }

        /// <summary>
        /// 故障状态
        /// </summary>
        public int? VehicleState { get; set; }

        /// <summary>
        /// 载重量
        /// </summary>
        public double? Weight { get; set; }

        /// <summary>
        /// 锁车计数
        /// </summary>
        public int? Lockcnt { get; set; }

        /// <summary>
        /// 怠速状态
        /// </summary>
        public bool? IdlingStat { get; set; }
        /// <summary>
        /// 疲劳驾驶
        /// </summary>
        public bool? AtigueDriving { get; set; }
        /// <summary>
        /// 紧急自救
        /// </summary>
        public bool? CircleStat { get; set; }
        /// <summary>
        /// 电子锁
        /// bit4  电子锁状态（0-未锁；1-已锁）
        /// bit5  电子锁锁定状态（0-未锁定；1-已锁定）
        /// bit6  电子锁解锁状态（0-未解锁；1-已解锁）
        /// </summary>
        public string TempC { get; set; }

        /// <summary>
        /// 摇头有效计步，范围0~65535
        /// </summary>
        public int? StepNumber { get; set; }

        /// <summary>
        /// 电子围栏超时在线状态
        /// </summary>
        public bool? CircularEnclosure { get; set; }

        /// <summary>
        /// 离线报警状态
        /// bit0	0-表示正常， 1-表示开机时关机
        /// bit1	0-表示正常， 1-表示撤防态由离线状态唤醒
        /// bit2	0-表示正常， 1-表示是带电插入方式上线的
        /// bit3	0-表示正常， 1-表示上线后表示关机欠压报警
        /// </summary>
        public int? OffAlarmStats { get; set; }
        /// <summary>
        /// 干扰报警状态
        /// bit0	0-正常  1-干扰报警状态
        /// bit1	0-解除干扰  1-检测到干扰
        /// </summary>
        public int? InterferenceStats { get; set; }
        /// <summary>
        /// 干扰报警次数
        /// </summary>
        public int? InterferenceCount { get; set; }
        /// <summary>
        /// 电子围栏ID
        /// </summary>
        public Guid? PolygonFenceID { get; set; }

        /// <summary>
        /// 出入矩形围栏的ID
        /// </summary>
        public Guid? DivisionsId { get; set; }

        /// <summary>
        /// 进出围栏状态
        /// </summary>
        public bool? OutCircle { get; set; }

        /// <summary>
        /// 进出矩形围栏的ID
        /// </summary>
        public Guid? CircuId { get; set; }

        /// <summary>
        /// 临时防盗围栏的ID
        /// </summary>
        public Guid? CircusId { get; set; }

        /// <summary>
        /// 额外数据信息
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 居住地围栏
        /// </summary>
        public ResidData Resident { get; set; }
        /// <summary>
        /// 抵押围栏
        /// </summary>
        public MortgageData MortgagePoint { get; set; }
        /// <summary>
        /// 路线状态
        /// </summary>
        public RouteStat Route { get; set; }

        /// <summary>
        /// 备用电池等级
        /// 报警类型：0正常 1低 2高 3报警
        /// </summary>
        public int BtVWarn { get; set; }

        /// <summary>
        /// 离线开始时间
        /// </summary>
        public DateTime? OST { get; set; }

        /// <summary>
        /// 离线持续时长
        /// </summary>
        public DateTime? OTT { get; set; }

        /// <summary>
        /// 走超过100km离线天数
        /// </summary>
        public int OTDay { get; set; }

        /// <summary>
        /// 走超过100km离线点
        /// </summary>
        public FarPoint FPt { get; set; }

        /// <summary>
        /// 临时数据
        /// </summary>
        public Dictionary<string, string> TempData { get; set; }    
    }

    /// <summary>
    /// 设备离线经过超过100公里记录的位置, 再次开机后上传气离线经过位置
    /// </summary>
    public class FarPoint
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double LT { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double LN { get; set; }
        /// <summary>
        /// 离线时间
        /// </summary>
        public DateTime TE { get; set; }
        /// <summary>
        /// 离线里程
        /// </summary>
        public double LtD { get; set; }
        /// <summary>
        /// 离线前纬度
        /// </summary>
        public double OLT { get; set; }
        /// <summary>
        /// 离线前经度
        /// </summary>
        public double OLN { get; set; }
    }

    /// <summary>
    /// 路线数据
    /// </summary>
    public class RouteStat
    {
        /// <summary>
        /// 路线Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 0.偏离  1.出发点  2.目的点
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 正常偏离上传次数
        /// </summary>
        public int OS { get; set; }
        /// <summary>
        /// 见1.出发出发次数
        /// </summary>
        public int LD { get; set; }
    }

    /// <summary>
    /// Residence fence state kept on the device record. Time is a non-nullable DateTime, so a new
    /// instance carries DateTime.MinValue until it is set.
    /// </summary>
    public class ResidData
    {
        /// <summary>
        /// 围栏Id
        /// </summary>
        public Guid? Id { get; set; }
        /// <summary>
        /// 围栏进入时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 临时保存10分钟围栏外数据时间
        /// </summary>
        public DateTime? WTime { get; set; }
    }

    /// <summary>
    /// Pledge point state kept on the device record. Id holds a Guid while SId holds a string
    /// identifier, and either may be the one in use.
    /// </summary>
    public class MortgageData
    {
        /// <summary>
        /// 抵押点Id
        /// </summary>
        public Guid? Id { get; set; }
        /// <summary>
        /// 抵押点Id
        /// </summary>
        public string SId { get; set; }
        /// <summary>
        /// 檔次进入时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 0-离开檔次进入时间   1-进入檔次进入时间
        /// </summary>
        public int Statu { get; set; }
        /// <summary>
        /// 临时保存10分钟檔次外数据时间
        /// </summary>
        public DateTime? WTime { get; set; }
    }
}
