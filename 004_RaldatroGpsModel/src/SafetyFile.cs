using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// p_safety_file模型
    /// </summary>
    public class SafetyFile
    {
        /// <summary>
        /// Every new record gets a fresh Id and a UTC timestamp. Loading from storage is expected
        /// to overwrite both.
        /// </summary>
        public SafetyFile()
        {
            // A new Guid per instance, so two records built in a row never share an Id unless a
            // caller assigns one.
            Id = Guid.NewGuid();
            // Stored in UTC. Convert it with the account time zone before display.
            AdditionTime = DateTime.UtcNow;
            // ParentUrl is not initialised here and stays null until it is assigned. Only ExtData
            // starts out empty.
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 唯一Id
        /// </summary>
        public Guid Id { set; get; }

        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { set; get; }

        /// <summary>
        /// 治安路径
        /// </summary>
        public List<Guid> ParentUrl { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { set; get; }

        /// <summary>
        /// 车型
        /// </summary>
        public string CarType { set; get; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string CarBrand { set; get; }

        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { set; get; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public string MacId { set; get; }

        /// <summary>
        /// 车架号
        /// </summary>
        public string FrameNumber { set; get; }

        /// <summary>
        /// 电线车型号
        /// </summary>
        public string MotorNo { set; get; }

        /// <summary>
        /// 车辆颜色
        /// </summary>
        public string CarColor { set; get; }

        /// <summary>
        /// 购买时间
        /// </summary>
        public string TimeBuying { set; get; }

        /// <summary>
        /// 身份证照码
        /// </summary>
        public string IDNumber { set; get; }

        /// <summary>
        /// 地址请
        /// </summary>
        public string Address { set; get; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string DetailedAddress { set; get; }

        /// <summary>
        /// 备案时间
        /// </summary>
        public string FilingTime { set; get; }

        /// <summary>
        /// 安装人员
        /// </summary>
        public string InstallationPersonnel { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { set; get; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AdditionTime { set; get; }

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
            // The initial empty string is overwritten by TryGetValue. On a miss, val becomes null.
            string val = "";

            // Requires ExtData to be non-null. Unlike SetExtDataInfo, this method does not rebuild
            // it.
            ExtData.TryGetValue(key, out val);

            // Always returns a non-null, trimmed string. For example, " 12 " gives "12", and a
            // missing key gives "".
            return string.IsNullOrEmpty(val) ? "" : val.Trim();
        }

        /// <summary>
        /// 设置扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void SetExtDataInfo(string key, string value)
        {
            // Recreates the dictionary if ExtData was set to null, so a set never fails on that.
            if (ExtData == null)
            {	//新建扩展字段
                ExtData = new Dictionary<string, string>();
            }

            // Adds the key or replaces its value, so duplicates simply overwrite.
            ExtData[key] = value;
        }

        /// <summary>
        /// 删除扩展数据
        /// </summary>
        /// <param name="key">键</param>
        public void DeleteExtDataInfo(string key)
        {
            // Removes the key only when it is present, so a missing key is ignored. ExtData must
            // be non-null.
            if (ExtData.ContainsKey(key))
            {   //包含扩展数据,就移除
                ExtData.Remove(key);
            }
        }
    }
}
