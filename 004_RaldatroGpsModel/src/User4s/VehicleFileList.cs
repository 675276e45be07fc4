using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 4s客户车辆档案，车架号唯一
    /// </summary>
    public class VehicleFileList
    {
        /// <summary>
        /// UserList 默认为空，AddTime 为建档时间
        /// </summary>
        public VehicleFileList()
        {
            UserList = new List<Guid>();
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 建档用户
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 可查看的用户层级
        /// </summary>
        public List<Guid> UserList { get; set; }
        /// <summary>
        /// 车辆信息
        /// </summary>
        public CarInfo CarInfo { get; set; }
        /// <summary>
        /// 车主信息
        /// </summary>
        public CarOwnerInfo CarOwnerInfo { get; set; }
        /// <summary>
        /// 保险到期
        /// </summary>
        public DateTime SecureTimeExp { get; set; }
        /// <summary>
        /// 保养到期
        /// </summary>
        public DateTime MaintainTimeExp { get; set; }
        /// <summary>
        /// 年审到期
        /// </summary>
        public DateTime LimitedTimeExp { get; set; }
        /// <summary>
        /// 保养里程
        /// </summary>
        public int MaintainMil { get; set; }
        /// <summary>
        /// 下次保养里程
        /// </summary>
        public int MaintainMilExp { get; set; }
        /// <summary>
        /// 是否已设置保单: 1 是
        /// </summary>
        public int IsPolicy { get; set; }
        /// <summary>
        /// 保单信息
        /// </summary>
        public PolicyInfo PolicyInfo { get; set; }
        /// <summary>
        /// 违章查询地区
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 违章查询服务到期(UTC)
        /// </summary>
        public DateTime VoiExpiration { get; set; }
        /// <summary>
        /// 添加时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
