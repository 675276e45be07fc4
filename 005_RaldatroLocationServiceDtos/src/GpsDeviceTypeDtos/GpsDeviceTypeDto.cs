using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.GpsDeviceTypeDtos
{
    /// <summary>
    /// 设备类别Dto
    /// </summary>
    public class GpsDeviceTypeDto
    {

        /// <summary>
        /// Per-model device capability settings; most int fields act as feature flags or counts
        /// that tell the service which readings to keep.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Count or flag for weight readings, in the same pattern as the other Number fields.
        /// </summary>
        public int WeightNumber { get; set; }

        /// <summary>
        /// 里程数
        /// </summary>
        public int MilNumber { get; set; }

        /// <summary>
        /// 油量
        /// </summary>
        public int OilNumber { get; set; }

        /// <summary>
        /// 经纬度数
        /// </summary>
        public int LatlngNumber { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public int TempcNumber { get; set; }

        /// <summary>
        ///电池电量数
        /// </summary>
        public int BetteryVNumber { get; set; }

        /// <summary>
        /// 链接Gps的数量
        /// </summary>
        public int GpsCountNumber { get; set; }

        /// <summary>
        /// 设备电量数
        /// </summary>
        public int PowerVNumber { get; set; }

        /// <summary>
        /// 网络强度
        /// </summary>
        public int GsmLevelNumber { get; set; }

        /// <summary>
        /// 门
        /// </summary>
        public int Door { get; set; }

        /// <summary>
        /// The following int fields flag whether the model reports each signal; their meaning is
        /// set by the service that reads them.
        /// </summary>
        public int Acc { get; set; }

        public int Sim { get; set; }

        /// <summary>
        /// 布防状态
        /// </summary>
        public int Guard { get; set; }

        public int OilElec { get; set; }

        public int Charger { get; set; }

        /// <summary>
        /// Numeric model code; MacTypeId is the string key for the same model.
        /// </summary>
        public int MacType { get; set; }

        public int Clockwise { get; set; }

        public int Vehicle { get; set; }

        public int Lockcnt { get; set; }

        /// <summary>
        /// Time zone setting used for this device model.
        /// </summary>
        public int TimeZone { get; set; }

        /// <summary>
        /// Count or flag for height readings.
        /// </summary>
        public int HeightNumber { get; set; }

        /// <summary>
        /// obd设备
        /// </summary>
        public int IsOBDDevice { get; set; }

        /// <summary>
        /// 文本描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 行程
        /// </summary>
        public int Stroke { get; set; }

        /// <summary>
        /// 是否拍照
        /// </summary>
        public int Photo { get; set; }

        /// <summary>
        /// 是视频
        /// </summary>
        public int Video { get; set; }

        /// <summary>
        /// 返回设备
        /// </summary>
        public int Cmd { get; set; }

        /// <summary>
        /// 钱
        /// </summary>
        public double Money { get; set; }

        /// <summary>
        /// 信号类型
        /// </summary>
        public int SignalType { get; set; }

        /// <summary>
        /// String key of the model, kept alongside the numeric MacType.
        /// </summary>
        public string MacTypeId { get; set; }

        /// <summary>
        /// 保存wifi数据
        /// </summary>
        public bool SaveWifiData { get; set; }

        /// <summary>
        /// 是否保存Lbs数据
        /// </summary>
        public bool SaveLbsData { get; set; }

        /// <summary>
        /// 经纬度过滤
        /// </summary>
        public bool CanFilter { get; set; }

        /// <summary>
        /// 直接替换当前的经纬度
        /// </summary>
        public int CanExplainLBS { get; set; }

        /// <summary>
        /// 是否保存历史状态
        /// </summary>
        public bool CanSaveHisState { get; set; }

        /// <summary>
        /// 需要保存多少条历史
        /// </summary>
        public int SaveHisCount { get; set; }

        /// <summary>
        /// 是否离线报警
        /// </summary>
        public bool OffLineAlarm { get; set; }

        /// <summary>
        /// 是否干扰报警
        /// </summary>
        public bool InterferenceAlarm { get; set; }

        /// <summary>
        /// 设备应用类型（住宅区，农用车等）
        /// </summary>
        public int MacUseType { get; set; }

        /// <summary>
        /// 是否租凭
        /// </summary>
        public bool? Rental { get; set; }

        /// <summary>
        /// 速度v3通用
        /// </summary>
        public double SpeedFilter { get; set; }

        /// <summary>
        /// 距离v3通用
        /// </summary>
        public double DistanceFilter { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
