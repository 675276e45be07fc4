/*
 * Describes a paid service for a device model as a list of priced packages, plus an ExtData
 * dictionary of extra strings. The constructor creates the Id, AddTime, an empty ExtData and an
 * empty Packages list, and each PayPackage gets its own Guid when built. PackageConfigTableDto
 * carries a list of packages alongside a separate total count.
 */
namespace Raldatro.GpsModel.VerifyMessage
{
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// PaymentManage
    /// </summary>
    public class PaymentManage
    {
        /// <summary>
        /// PaymentManage
        /// </summary>
        public PaymentManage()
        {
            Id = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
            ExtData = new Dictionary<string, string>();
            Packages = new List<PayPackage>();
        }
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 服务描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Model { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 列表包含项
        /// </summary>
        public List<PayPackage> Packages { get; set; }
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
            string value = "";
            // A missing key yields null, since TryGetValue overwrites the initial empty string; a
            // null ExtData throws here.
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
            if (ExtData == null)
                ExtData = new Dictionary<string, string>();
            // Add-only: a key already present keeps its old value.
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
            // ExtData must not be null here; only SetExtDataInfo recreates it.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }

        /// <summary>
        /// Price and Service are plain ints; this class enforces no unit or range on them.
        /// </summary>
        public class PayPackage
        {
            public PayPackage()
            {
                Id=Guid.NewGuid();
            }
            /// <summary>
            /// 主键
            /// </summary>
            public Guid Id { get; set; }
            /// <summary>
            /// 价格
            /// </summary>
            public int Price { get; set; }
            /// <summary>
            /// 服务时间
            /// </summary>
            public int Service { get; set; }
            /// <summary>
            /// 套餐名称
            /// </summary>
            public string PackageName { get; set; }
            /// <summary>
            /// Sort is stored as given; nothing in this class orders Packages by it.
            /// </summary>
            public int Sort { get; set; }
        }
        /// <summary>
        /// totalCount is set independently of rows and is not derived from its length.
        /// </summary>
        public class PackageConfigTableDto
        {
            public int totalCount { get; set; }
            public List<PayPackage> rows { get; set; }
        }
    }
}
