using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 通用配置（广告，支付通道……）
    /// </summary>
    public class GpsUniversalConfig
    {
        /// <summary>
        /// Starts with an empty dictionary so the Get, Set and Delete helpers work on a freshly
        /// built config.
        /// </summary>
        public GpsUniversalConfig()
        {
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// id
        /// </summary>
        public Guid Id { set; get; }
        /// <summary>
        /// 配置类型
        /// </summary>
        public string KeyType { set; get; }
        /// <summary>
        /// 配置信息
        /// </summary>
        public string ValInfo { set; get; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { set; get; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime AddTime { set; get; }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { set; get; }

        /// <summary>
        /// 获取扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>扩展数据</returns>
        public string GetExtDataInfo(string key)
        {
            string val = "";

            // On a missing key, TryGetValue sets val to null, which the next line turns into an
            // empty string. ExtData must not be null here, because this method does not recreate
            // it. A null key throws ArgumentNullException.
            ExtData.TryGetValue(key, out val);

            // Callers always get a non-null, trimmed string. For example, a stored " abc " comes
            // back as "abc", and a missing or empty value comes back as "".
            return string.IsNullOrEmpty(val) ? "" : val.Trim();
        }

        /// <summary>
        /// 设置扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void SetExtDataInfo(string key, string value)
        {
            // Rebuilds the dictionary if a deserializer or caller set ExtData to null, so a write
            // always succeeds.
            if (ExtData == null)
            {	//新建扩展字段
                ExtData = new Dictionary<string, string>();
            }

            // The indexer adds the key or overwrites an existing value. It never throws on a
            // duplicate key.
            ExtData[key] = value;
        }

        /// <summary>
        /// 删除扩展数据
        /// </summary>
        /// <param name="key">键</param>
        public void DeleteExtDataInfo(string key)
        {
            // Checking first makes deleting a missing key a no-op. ExtData must be non-null,
            // because it is not recreated here.
            if (ExtData.ContainsKey(key))
            {   //包含扩展数据,就移除
                ExtData.Remove(key);
            }
        }
    }
}
