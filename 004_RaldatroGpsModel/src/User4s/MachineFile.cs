using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 机械(工程车)档案，车架号唯一
    /// </summary>
    public class MachineFile
    {
        /// <summary>
        /// UserList 默认为空，AddTime 为建档时间
        /// </summary>
        public MachineFile()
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
        /// 机械与机主信息
        /// </summary>
        public MachineInfo MachineInfo { get; set; }
        /// <summary>
        /// 保险信息
        /// </summary>
        public SecureInfo SecureInfo { get; set; }
        /// <summary>
        /// 牌照信息
        /// </summary>
        public LicenseInfo LicenseInfo { get; set; }
        /// <summary>
        /// 贷款信息
        /// </summary>
        public LoanInfo LoanInfo { get; set; }
        /// <summary>
        /// 添加时间(UTC)
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
