using System;

namespace Raldatro.GpsModel.User4s
{
    using System.Collections.Generic;
    /// <summary>
    /// 客户信息
    /// </summary>
    public class KBcustomerInfo
    {
        /// <summary>
        /// KBcustomerInfo
        /// </summary>
        public KBcustomerInfo()
        {
            // Birthday defaults to the Unix epoch in UTC until a real date is set.
            var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Id = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
            Birthday = dt;
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public int CustomerType { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime Birthday { get; set; }
        /// <summary>
        /// 工作单位
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 驾驶证
        /// </summary>
        public string DriverNumber { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 添加时间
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
            // A missing key returns null, because TryGetValue assigns the default value.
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
            // Recreates ExtData if it was deserialized as null.
            if (ExtData == null)
                ExtData = new Dictionary<string, string>();
            // Unlike the add-only versions in the payment records, this overwrites any existing
            // value for the key.
            ExtData[key] = value;
        }
        /// <summary>
        /// 判断ExtData中是否包含key，如果包含则删除
        /// </summary>
        /// <param name="key"></param>
        public void DeleteExtDataInfo(string key)
        {
            // Deleting an absent key does nothing.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
}
