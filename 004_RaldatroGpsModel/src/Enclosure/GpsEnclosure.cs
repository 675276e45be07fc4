using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// 围栏
    /// </summary>
    public class GpsEnclosure
    {

        /// <summary>
        /// The Id is new for each instance and ExtData starts empty. Addtime is not set and stays
        /// at year 1 until it is assigned.
        /// </summary>
        public GpsEnclosure()
        {
            Id = Guid.NewGuid();
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 系统ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 围栏名称
        /// </summary>
        public string FenceName { get; set; }
        /// <summary>
        /// 布防状态
        /// </summary>
        public DefenceStatusEnum DefenceStatus { get; set; }

        /// <summary>
        /// 围栏坐标
        /// </summary>
        public string PolygonParam { get; set; }
        /// <summary>
        /// 区域最大纬度
        /// </summary>
        public double MaxLat { get; set; }
        /// <summary>
        /// 区域最大经度
        /// </summary>
        public double MaxLon { get; set; }

        /// <summary>
        /// 区域最小纬度
        /// </summary>
        public double MinLat { get; set; }

        /// <summary>
        /// 区域最小经度
        /// </summary>
        public double MinLon { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime { get; set; }
        /// <summary>
        /// 类型
        /// <para>0.开始时间 1.无明确开始时间</para>
        /// </summary>
        public int DeType { get; set; }

        /// <summary>
        /// (空 或 坐标)
        /// </summary>
        public double Amount { get; set; }
        /// <summary>
        /// 扩张数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 获取拓展数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetExtDataInfo(string key)
        {
            // The initial "" has no effect: TryGetValue sets value to null when the key is
            // missing, so a missing key returns null.
            string value = "";
            // This throws if ExtData has been set to null, or if key is null.
            ExtData.TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// 设置拓展数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetExtDataInfo(string key, string value)
        {
            // Unlike the get and delete methods, setting data recreates the dictionary if it has
            // been set to null.
            if (ExtData == null)
            {
                ExtData = new Dictionary<string, string>();
            }
            // Only new keys are added, and an existing value is never overwritten. To change a
            // value, delete the key first and then set it again.
            if (!ExtData.ContainsKey(key))
            {
                ExtData[key] = value;
            }
        }
        /// <summary>
        /// 删除拓展数据
        /// </summary>
        public void DeleteExtDataInfo(string key)
        {
            // Removing a missing key does nothing. A null ExtData throws.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
}
