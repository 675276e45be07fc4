using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_DeviceType:请在此添加类的描述
    /// </summary>		
    public class GpsDeviceType
    {
        /// <summary>
        /// Starts with an empty dictionary. ExtData has no Set helper here, so callers write to it
        /// directly.
        /// </summary>
        public GpsDeviceType()
        {
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 设备型号		
        /// </summary>		
        public string Id { get; set; }
        /// <summary>
        /// 重量传感器个数		
        /// </summary>		
        public int WeightNumber { get; set; }
        /// <summary>
        /// 里程传感器个数		
        /// </summary>		
        public int MilNumber { get; set; }
        /// <summary>
        /// 油量传感器个数		
        /// </summary>		
        public int OilNumber { get; set; }
        /// <summary>
        /// 经纬度个数		
        /// </summary>		
        public int LatlngNumber { get; set; }
        /// <summary>
        /// 温度传感器个数		
        /// </summary>		
        public int TempcNumber { get; set; }
        /// <summary>
        /// 电池电压		
        /// </summary>		
        public int BetteryVNumber { get; set; }
        /// <summary>
        /// 卫星颗数		
        /// </summary>		
        public int GpsCountNumber { get; set; }
        /// <summary>
        /// 外部电压		
        /// </summary>		
        public int PowerVNumber { get; set; }
        /// <summary>
        /// GSM信号强度		
        /// </summary>		
        public int GsmLevelNumber { get; set; }
        /// <summary>
        /// 车门 是否开放（1开放 0不开放）		
        /// </summary>		
        public int Door { get; set; }
        /// <summary>
        /// Acc 是否开放（1开放 0不开放）		
        /// </summary>		
        public int Acc { get; set; }
        /// <summary>
        /// SIM状态 是否开放（1开放 0不开放）		
        /// </summary>		
        public int Sim { get; set; }
        /// <summary>
        /// 设置防拆状态（1开放 0不开放）		
        /// </summary>		
        public int Guard { get; set; }
        /// <summary>
        /// 是否支持远程断油电（1开放 0不开放）		
        /// </summary>		
        public int OilElec { get; set; }
        /// <summary>
        /// 参考电压（1开放 0不开放）		
        /// </summary>		
        public int Charger { get; set; }
        /// <summary>
        /// 执行机构（0普通,1执行机构）		
        /// </summary>		
        public int MacType { get; set; }
        /// <summary>
        /// 是否支持方向控制		
        /// </summary>		
        public int Clockwise { get; set; }
        /// <summary>
        /// 设备类型（普通，车台） 0 普通设备 1 车台设备		
        /// </summary>		
        public int Vehicle { get; set; }
        /// <summary>
        /// 设备类型（连锁开锁，连锁闭锁,后备箱开关）		
        /// </summary>		
        public int Lockcnt { get; set; }
        /// <summary>
        /// 所在时区		
        /// </summary>		
        public int TimeZone { get; set; }
        /// <summary>
        /// 是否支持高度传感器（1开放 0 不开放）		
        /// </summary>		
        public int HeightNumber { get; set; }
        /// <summary>
        /// 是否支持OBD设备 0不支持 1支持		
        /// </summary>		
        public int IsOBDDevice { get; set; }
        /// <summary>
        /// 描述		
        /// </summary>		
        public string Describe { get; set; }
        /// <summary>
        /// 驾驶类行为状态数据		
        /// </summary>		
        public int Stroke { get; set; }
        /// <summary>
        /// 拍照功能		
        /// </summary>		
        public int Photo { get; set; }
        /// <summary>
        /// 视屏功能		
        /// </summary>		
        public int Video { get; set; }
        /// <summary>
        /// 远程指令		
        /// </summary>		
        public int Cmd { get; set; }
        /// <summary>
        /// 设备价格		
        /// </summary>		
        public double Money { get; set; }
        /// <summary>
        /// 接受的信号类型 0:GPS 1:如意通 2:WiFi 3、基站 4:WiFi与定位器混合		
        /// </summary>		
        public int SignalType { get; set; }
        /// <summary>
        /// 设备型号Id		
        /// </summary>		
        public string MacTypeId { get; set; }
        /// <summary>
        /// 是否保存Wifi数据		
        /// </summary>		
        public bool SaveWifiData { get; set; }
        /// <summary>
        /// 是否保存Lbs数据		
        /// </summary>		
        public bool SaveLbsData { get; set; }
        /// <summary>
        /// 是否使用补偿算法否使用补偿算法		
        /// </summary>		
        public bool CanFilter { get; set; }
        /// <summary>
        /// 是否解析LBS		
        /// </summary>		
        public int CanExplainLBS { get; set; }
        /// <summary>
        /// 是否保存设备状态信息数据		
        /// </summary>		
        public bool CanSaveHisState { get; set; }
        /// <summary>
        /// 保存状态信息数据的条数		
        /// </summary>		
        public int SaveHisCount { get; set; }
        /// <summary>
        /// 是否开启离线报警的功能		
        /// </summary>		
        public bool OffLineAlarm { get; set; }
        /// <summary>
        /// 是否开启干扰报警的功能		
        /// </summary>		
        public bool InterferenceAlarm { get; set; }
        /// <summary>
        /// 设备用途类型 默认为 0（默认用途）使用GpsMacUseType		
        /// </summary>		
        public int MacUseType { get; set; }
        /// <summary>
        /// 是否租赁		
        /// </summary>		
        public bool? Rental { get; set; }
        /// <summary>
        /// 设备型号速度补偿		
        /// </summary>		
        public double SpeedFilter { get; set; }
        /// <summary>
        /// 设备型号路程补偿		
        /// </summary>		
        public double DistanceFilter { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 获取扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>扩展数据</returns>
        public string GetExtDataInfo(string key)
        {
            string val = "";

            // Requires ExtData to be non-null. On a missing key, val becomes null.
            ExtData.TryGetValue(key, out val);

            // Unlike the other models' GetExtDataInfo, this returns the raw value. It may be null
            // for a missing key, and it is not trimmed.
            return val;
        }
    }
}
