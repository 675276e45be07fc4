/*
 * Stores one application entry: an ApplyId, a SortId, a generated Guid Secretkey, a description
 * and a string dictionary of extra data with get, add-once and remove helpers. The constructor
 * fills Id, Secretkey, AddTime and an empty ExtData, so the helpers work on a new instance. A
 * deserialized instance whose ExtData is null is only repaired by SetExtDataInfo.
 */
namespace Raldatro.GpsModel.VerifyMessage
{
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// 应用类别（公司名称）
    /// </summary>
    public class AppLevel
    {
        public AppLevel()
        {
            Id = Guid.NewGuid();
            // A new random Guid per instance; overwrite it when loading a stored record.
            Secretkey = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
            ExtData = new Dictionary<string, string>();
        }
        public Guid Id { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string ApplyId { get; set; }
        /// <summary>
        /// 种类ID
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 密钥
        /// </summary>
        public Guid Secretkey { get; set; }
        /// <summary>
        /// 附属码内容
        /// </summary>
        public string Describe { get; set; }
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
        public string GetExtDataInfo(string key)
        {
            string value = "";
            // TryGetValue resets value to null on a miss, so an absent key returns null, not the
            // empty string.
            ExtData.TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// 设置扩展数据的key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetExtDataInfo(string key, string value)
        {
            if (ExtData == null)
            {
                ExtData = new Dictionary<string, string>();
            }
            // Existing keys are kept: setting the same key twice leaves the first value in place.
            if (!ExtData.ContainsKey(key))
            {
                ExtData[key] = value;
            }
        }
        /// <summary>
        /// 判断ExtData中是否包含key，如果包含则删除
        /// </summary>
        /// <param name="key"></param>
        public void DeleteExtDataInfo(string key)
        {
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }

   
}
