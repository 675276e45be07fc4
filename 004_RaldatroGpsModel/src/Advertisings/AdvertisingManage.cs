using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Advertisings
{
    /// <summary>
    /// 广告管理配置
    /// </summary>
    public class AdvertisingManage
    {
        /// <summary>
        /// 广告的相关配置
        /// </summary>
        public AdvertisingManage()
        {
            // Both times use DateTime.Now, which is local time, unlike the UtcNow used by GpsAlarm
            // and PictureAdvertisement.
            Id = Guid.NewGuid();
            AddTime = DateTime.Now;
            UpdataTime = DateTime.Now;
            // StartUp 0 means the start page and 1 means the default page.
            StartUp = 0;
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 广告Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 图片描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string ApplyName { get; set; }
        /// <summary>
        /// 现图片使用类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 跳转Url
        /// </summary>
        public string JumpUrl { get; set; }

        /// <summary>
        /// 持续时间(秒)
        /// </summary>
        public int Second { get; set; }
        /// <summary>
        /// 启动页面标识 0 启动页面 1默认页面
        /// </summary>
        public int StartUp { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdataTime { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 扩展
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 获取扩展Gps扩展项数据
        /// </summary>
        public string GetExtDataInfo(string key)
        {
            // A missing key returns null, not "", because TryGetValue overwrites the initial
            // value.
            string value = "";
            ExtData.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// 添加扩展Gps扩展项数据
        /// </summary>
        public void SetExtDataInfo(string key, string value)
        {
            // ExtData is rebuilt if it was set to null. The same key is overwritten.
            if (ExtData == null)
            {
                ExtData = new Dictionary<string, string>();
            }
            ExtData[key] = value;
        }

        /// <summary>
        /// 删除扩展项数据
        /// </summary>
        public void DeleteExtDataInfo(string key)
        {
            // This throws if ExtData is null. Removing an absent key does nothing.
            if(ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
}
