using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 设备在线状态与设备级设置，按 Macid 存于 Redis
    /// </summary>
    public class GpsEquipment
    {
        /// <summary>
        /// 列表与扩展数据默认为空
        /// </summary>
        public GpsEquipment()
        {
            filterAlarmTypes = new List<int>();
            AuthorizeList = new List<Guid>();
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 设备型号名称
        /// </summary>
        public string macname { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        public int mactype { get; set; }
        /// <summary>
        /// 设备时区
        /// </summary>
        public int timeZone { get; set; }
        /// <summary>
        /// APP登录时区
        /// </summary>
        public double AppTimeZone { get; set; }
        /// <summary>
        /// APP登录语言
        /// </summary>
        public string LoginAppLang { get; set; }
        /// <summary>
        /// 推送Id
        /// </summary>
        public string PushId { get; set; }
        /// <summary>
        /// 激活码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 厂商编码
        /// </summary>
        public string VendorCode { get; set; }
        /// <summary>
        /// 车主Id
        /// </summary>
        public string OwnerId { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string TerminalType { get; set; }
        /// <summary>
        /// 设备编码
        /// </summary>
        public string DeviceCode { get; set; }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public int PColour { get; set; }
        /// <summary>
        /// 是否已激活使用
        /// </summary>
        public bool? ViewFlag { get; set; }
        /// <summary>
        /// 首次上线时间
        /// </summary>
        public DateTime FirstTimeOnLine { get; set; }
        /// <summary>
        /// GPS开关: 1 开
        /// </summary>
        public int gpsOnOff { get; set; }
        /// <summary>
        /// 是否保存LBS数据，空则取设备类型配置
        /// </summary>
        public bool? lbsOpen { get; set; }
        /// <summary>
        /// 是否保存WIFI数据，空则取设备类型配置
        /// </summary>
        public bool? wifiOpen { get; set; }
        /// <summary>
        /// WIFI与LBS定位
        /// </summary>
        public bool? WifiAndLbS { get; set; }
        /// <summary>
        /// 离线报警，空则取设备类型配置
        /// </summary>
        public bool? OffLineAlarm { get; set; }
        /// <summary>
        /// 失联报警小时数，0 为不报警
        /// </summary>
        public int OutTimeWarn { get; set; }
        /// <summary>
        /// 不推送的报警类型
        /// </summary>
        public List<int> filterAlarmTypes { get; set; }
        /// <summary>
        /// 授权查看的用户
        /// </summary>
        public List<Guid> AuthorizeList { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 获取扩展数据
        /// </summary>
        public string GetExtDataInfo(string key)
        {
            string val;
            if (ExtData == null || !ExtData.TryGetValue(key, out val)) return "";
            return string.IsNullOrEmpty(val) ? "" : val.Trim();
        }

        /// <summary>
        /// 设置扩展数据
        /// </summary>
        public void SetExtDataInfo(string key, string value)
        {
            if (ExtData == null) ExtData = new Dictionary<string, string>();
            ExtData[key] = value;
        }
    }
}
