using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 订单记录
    /// </summary>
    public class CarOrderRecords
    {
        public CarOrderRecords()
        {
            // The Unix epoch in UTC marks an order that is not yet complete. The default would be
            // DateTime.MinValue with an unspecified kind.
            var time = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
            Id = Guid.NewGuid();
            // The collections start empty rather than null, so the getters below can call
            // TryGetValue without a null check.
            ParentPath = new List<Guid>();
            UnusualData = new Dictionary<string, Dictionary<string, string>>();
            ExtData = new Dictionary<string, string>();
            // AddTime is UTC, unlike AdvertisingManage, which uses local time.
            AddTime = DateTime.UtcNow;
            CompleteTime = time;
        }

        /// <summary>
        /// 记录ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// 车主用户Id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 分享人层级
        /// </summary>
        public List<Guid> ParentPath { get; set; }

        /// <summary>
        /// 生单号
        /// </summary>
        public string BillNumber { get; set; }

        /// <summary>
        /// 搅拌公司订单号
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public double PickupNum { get; set; }

        /// <summary>
        /// 围栏类型
        /// </summary>
        public int EnclosureType { get; set; }

        /// <summary>
        /// 材料类型
        /// </summary>
        public string MaterialType { get; set; }

        /// <summary>
        /// 围栏Id
        /// </summary>
        public string EnclosureId { get; set; }

        /// <summary>
        /// 放料时间
        /// </summary>
        public DateTime FactoryTime { get; set; }

        /// <summary>
        /// 预计完成时间
        /// </summary>
        public DateTime ExpectCompleteTime { get; set; }

        /// <summary>
        /// 事件类型
        /// </summary>
        public int EventType { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区县
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        public string Detailed { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        public DateTime CompleteTime { get; set; }
        /// <summary>
        /// 预警信息，格式为 施工方名:{实例:详细信息}列表
        /// </summary>
        public Dictionary<String,Dictionary<String,String>>  UnusualData { get; set; }

        /// <summary>
        /// Returns null when the key is absent, because TryGetValue overwrites the empty dictionary
        /// with default. Callers must check for null. A null key throws ArgumentNullException, as
        /// does a null UnusualData.
        /// </summary>
        public Dictionary<String,String> GetUnusualData(String key)
        {
            var value = new Dictionary<String,String>();
            UnusualData.TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<String, String> ExtData { get; set; }


        /// <summary>
        /// 获取设备其他扩展数据
        /// </summary>
        public String GetExtDataInfo(string key)
        {
            // A missing key leaves value null, and that null is mapped to "". Found values come
            // back trimmed, so " A " returns "A".
            string value = "";
            ExtData.TryGetValue(key, out value);
            return string.IsNullOrEmpty(value)?"":value.Trim();
        }

        /// <summary>
        /// 添加设备其他扩展数据
        /// </summary>
        public void SetExtDataInfo(string key, string value)
        {
            // Recreates the dictionary if it was set to null from outside. An existing key is
            // overwritten rather than rejected.
            if(ExtData == null)
                ExtData = new Dictionary<String, String>();
            ExtData[key] = value;
        }


    }


    
}
