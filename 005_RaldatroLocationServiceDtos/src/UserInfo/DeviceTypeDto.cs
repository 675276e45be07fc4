using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Per-model settings. Most int fields are codes whose allowed values appear only in their own
    /// comments, and every unset one is 0.
    /// </summary>
    public class DeviceTypeDto
    {
        /// <summary>
        /// 设备型号Id
        /// </summary>
        public string Id { set; get; }

        /// <summary>
        /// 设备型号名称
        /// </summary>
        public string name { set; get; }

        /// <summary>
        /// 重量
        /// </summary>
        public int WeightNumber { set; get; }

        /// <summary>
        /// 里程
        /// </summary>
        public int MilNumber { set; get; }

        /// <summary>
        /// 油耗
        /// </summary>
        public int OilNumber { set; get; }

        /// <summary>
        /// 经纬度
        /// </summary>
        public int LatlngNumber { set; get; }

        /// <summary>
        /// 温度
        /// </summary>
        public int TempcNumber { set; get; }

        /// <summary>
        /// 电压
        /// </summary>
        public int BetteryVNumber { set; get; }

        /// <summary>
        /// GPS卫星数
        /// </summary>
        public int GpsCountNumber { set; get; }

        /// <summary>
        /// 电源电压
        /// </summary>
        public int PowerVNumber { set; get; }

        /// <summary>
        /// 信号
        /// </summary>
        public int GsmLevelNumber { set; get; }

        /// <summary>
        /// 门
        /// </summary>
        public int Door { set; get; }

        /// <summary>
        /// ACC
        /// </summary>
        public int Acc { set; get; }

        /// <summary>
        /// SIM
        /// </summary>
        public int Sim { set; get; }

        /// <summary>
        /// 设防
        /// </summary>
        public int Guard { set; get; }

        /// <summary>
        /// 油电
        /// </summary>
        public int OilElec { set; get; }

        /// <summary>
        /// 充电
        /// </summary>
        public int Charger { set; get; }

        /// <summary>
        ///  型号类型：0未分类
        /// </summary>
        public int MacType { set; get; }

        /// <summary>
        /// 方向
        /// </summary>
        public int Clockwise { set; get; }

        /// <summary>
        /// 车辆状态
        /// </summary>
        public int Vehicle { set; get; }

        /// <summary>
        /// 状态数
        /// </summary>
        public int Lockcnt { set; get; }

        /// <summary>
        /// 时区
        /// </summary>
        public int TimeZone { set; get; }

        /// <summary>
        /// 高度
        /// </summary>
        public int HeightNumber { set; get; }

        /// <summary>
        /// 是否OBD设备
        /// </summary>
        public int IsOBDDevice { set; get; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { set; get; }

        /// <summary>
        /// 油电状态
        /// </summary>
        public int Stroke { set; get; }

        /// <summary>
        /// 照片
        /// </summary>
        public int Photo { set; get; }

        /// <summary>
        /// 指令
        /// </summary>
        public int Cmd { set; get; }

        /// <summary>
        /// 钱
        /// </summary>
        public int Money { set; get; }
        /// <summary>
        /// 信号类型;(设备类型是2时 0:单标准信号 1:非标准信号 ;设备类型是1时 0:两个模拟量,无Lbs上传 1:单标准信号,无Lbs上传 2非标准信号,无Lbs上传 3速腾载重器,无Lbs上传 4非标准信号 + Lbs,无WiFi上传 5无载重检测,驾驶行为分析 6速腾载重器 + Lbs,无WiFi上传 0:标准信号 1非标准信号 2油量,电量信号1 3载重信号, 4速腾载重器, 5 电量油量信号2; 传0 跟1 是一样的 可以全都传1)
        /// </summary>
        public int SignalType { set; get; }

        /// <summary>
        /// 类型2表ID 是2时都返回2222222222
        /// </summary>
        public string MacTypeId { set; get; }

        /// <summary>
        /// 保存WIFI数据
        /// </summary>
        public bool SaveWifiData { set; get; }

        /// <summary>
        /// 保存Lbs数据
        /// </summary>
        public bool SaveLbsData { set; get; }

        /// <summary>
        /// 是否能滤点
        /// </summary>
        public bool CanFilter { get; set; }
        /// <summary>
        /// 是否支持黑匣子查看 4:开启LBS解析 0:不开启LBS解析 
        /// </summary>
        public int CanExplainLBS { get; set; }
        /// <summary>
        /// 是否保存状态历史 
        /// 1 保存
        /// </summary>
        public int CanSaveHisState { get; set; }
        /// <summary>
        /// 租赁系统显示时间
        /// </summary>
        public bool Rental { set; get; }
        /// <summary>
        /// 视频 : 0: 无 1:标准视频 2:TJ视频  3 :音视频 4 目标检测视频 5 安检
        /// </summary>
        public int Video { set; get; }

        /// <summary>
        /// 胎压：1 标准 0 没有,361胎压的可视化
        /// </summary>
        public int Pressure { set; get; }

        /// <summary>
        /// 扩展数据 如LBSData
        /// </summary> 
        public Dictionary<string, string> ExtData { set; get; }
    }
}
