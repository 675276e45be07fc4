using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.MechanicsDocument
{
    /// <summary>
    /// 机械车辆基础档案，车牌号唯一
    /// </summary>
    public class VehiclesMechanicsDocument
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车主
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 通讯地址
        /// </summary>
        public string PostalAddress { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Mailbox { get; set; }
        /// <summary>
        /// 机械类型
        /// </summary>
        public string MechanicalType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 添加人
        /// </summary>
        public Guid AddPeople { get; set; }
        /// <summary>
        /// 所属单位
        /// </summary>
        public Guid UnitId { get; set; }
        /// <summary>
        /// 上级路径
        /// </summary>
        public List<Guid> ParentUrl { get; set; }
        /// <summary>
        /// 车辆信息
        /// </summary>
        public VehicleInfo VehicleInfo { get; set; }
        /// <summary>
        /// 操作员信息
        /// </summary>
        public OperatingProveInfo OperatingProveInfo { get; set; }
        /// <summary>
        /// 照片，键为照片类别
        /// </summary>
        public Dictionary<string, string> PhotoDic { get; set; }
        /// <summary>
        /// 添加时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 获取照片
        /// </summary>
        public string GetPhotoDicInfo(string key)
        {
            string val;
            if (PhotoDic == null || !PhotoDic.TryGetValue(key, out val)) return "";
            return string.IsNullOrEmpty(val) ? "" : val.Trim();
        }

        /// <summary>
        /// 设置照片
        /// </summary>
        public void SetPhotoDicInfo(string key, string value)
        {
            if (PhotoDic == null) PhotoDic = new Dictionary<string, string>();
            PhotoDic[key] = value;
        }
    }
}
