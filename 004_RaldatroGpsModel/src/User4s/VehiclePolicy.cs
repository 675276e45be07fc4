namespace Raldatro.GpsModel.User4s
{
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// 车辆保险
    /// </summary>
    public class VehiclePolicy
    {
        public VehiclePolicy()
        {
            // new Guid() is not Guid.NewGuid(), so no unique Id is generated here and the caller
            // must assign one.
            Id = new Guid();
            AddTime = DateTime.UtcNow;
            ExtData = new Dictionary<string, string>();
            // The nested objects are created up front, so their fields can be set without null
            // checks.
            VBasicInfo = new VBasicInfo();
            VPolicyInfo = new VPolicyInfo();
            // Starts as 0, which the field's own comment lists as not yet effective.
            IsEffect = 0;
        }
        /// <summary>
        /// 保险记录Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 车辆所属客户
        /// </summary>
        public List<Guid> UserList { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 是否生效
        /// 0未生效  1生效中  2过期   车辆忽略
        /// </summary>
        public int IsEffect { get; set; }
        /// <summary>
        /// 是否已审核
        /// 0未审核   1已审核   2过期  车辆忽略
        /// </summary>
        public int IsAudit { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public Guid Auditor { get; set; }
        /// <summary>
        /// 交强险or商业险
        /// </summary>
        public int PolicyType { get; set; }
        /// <summary>
        /// 交强险费用
        /// </summary>
        public string PolicyPrice { get; set; }
        /// <summary>
        /// 客户信息
        /// </summary>
        public VBasicInfo VBasicInfo { get; set; }
        /// <summary>
        /// 车辆信息
        /// </summary>
        public VPolicyInfo VPolicyInfo { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 建档时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 获取扩展数据中的key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetExtDataInfo(string key)
        {
            // Returns null when the key is missing.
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
            // Recreates ExtData when it was loaded as null.
            if (ExtData == null)
                ExtData = new Dictionary<string, string>();
            // Overwrites any existing value for the key.
            ExtData[key] = value;
        }
        /// <summary>
        /// 判断ExtData中是否包含key，如果包含则删除
        /// </summary>
        /// <param name="key"></param>
        public void DeleteExtDataInfo(string key)
        {
            // Removing an absent key is a no-op.
            if (ExtData.ContainsKey(key))
            {
                ExtData.Remove(key);
            }
        }
    }
    /// <summary>
    /// 车主信息
    /// </summary>
    public class VBasicInfo
    {
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 预留联系手机或电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 通讯地址
        /// </summary>
        public string OwnerAddress { get; set; }
        /// <summary>
        /// 品牌类型
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 车架号（4、5、6位字母数字）
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 电池编号
        /// </summary>
        public string BatteryNum { get; set; }
        /// <summary>
        /// 主机编号
        /// </summary>
        public string MotorNum { get; set; }
    }
    /// <summary>
    /// 保险单信息
    /// </summary>
    public class VPolicyInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 保单号码
        /// </summary>
        public string PolicyNo { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpiryTime { get; set; }
        
    }
}
