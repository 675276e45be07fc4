namespace Raldatro.GpsModel.VerifyMessage
{
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// 支付配置
    /// </summary>
    public class PaymentConfig
    {
        /// <summary>
        /// PaymentConfig
        /// </summary>
        public PaymentConfig()
        {
            // The defaults are a new Id, a UTC creation time and an empty ExtData. Stored values
            // replace them when the record is loaded.
            Id = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 关系Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 应用Id
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        public int PayType { get; set; }
        /// <summary>
        /// 商户Id
        /// </summary>
        public string MerchantsId { get; set; }
        /// <summary>
        /// 支付密钥
        /// </summary>
        public string PayKey { get; set; }
        /// <summary>
        /// 商户私钥
        /// </summary>
        public string PrivateKey { get; set; }
        /// <summary>
        /// 附属备注
        /// </summary>
        public string Annotation { get; set; }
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
            // A missing key yields null, because TryGetValue overwrites the empty-string start
            // value with the default.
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
            // Guards records whose ExtData came back null, so the add below has a dictionary to
            // write into.
            if (ExtData == null)
                ExtData = new Dictionary<string, string>();
            // This is add-only: an existing key keeps its first value. Remove the key before
            // setting it to replace a value.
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
            // Deleting a key that is not present does nothing.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
}
