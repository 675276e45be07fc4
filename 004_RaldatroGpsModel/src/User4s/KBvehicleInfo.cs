using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 车辆管理
    /// </summary>
    public class KBvehicleInfo
    {
        public KBvehicleInfo()
        {
            // UpBrand defaults to the Unix epoch in UTC as a not-set date. ParentUrl is not
            // initialized and may be null.
            var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            AddTime = DateTime.UtcNow;
            UpBrand = dt;
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// Id为设备的macid
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public List<Guid> ParentUrl { get; set; }
     
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string VehicleType { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Models { get; set; }
        /// <summary>
        /// VIN号码
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 发动机编号
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 发动机型号
        /// </summary>
        public string EngineType { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Colour { get; set; }
        /// <summary>
        /// 里程表读数
        /// </summary>
        public double CurrentMil { get; set; }
        /// <summary>
        /// 出厂日期
        /// </summary>
        public DateTime UpBrand { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 获取扩展数据中的key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetExtDataInfo(string key)
        {
            // Returns null for a missing key, because TryGetValue sets the default value.
            string value = "";
            ExtData.TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// 设置扩挈数据中的key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetExtDataInfo(string key, string value)
        {
            // Guards against a null ExtData after loading.
            if (ExtData == null)
                ExtData = new Dictionary<string, string>();
            // Overwrites an existing value, so the last write wins.
            ExtData[key] = value;
        }
        /// <summary>
        /// 判断ExtData中是否包含key，如果包含则删除
        /// </summary>
        /// <param name="key"></param>
        public void DeleteExtDataInfo(string key)
        {
            // Removing a missing key is a no-op.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
}
