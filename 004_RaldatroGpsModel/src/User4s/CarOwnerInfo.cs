
namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 车主信息(车辆档案的一部分)
    /// </summary>
    public class CarOwnerInfo
    {
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public bool Gender { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 驾驶证号
        /// </summary>
        public string DriverNumber { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 通讯地址
        /// </summary>
        public string PostalAddress { get; set; }
        /// <summary>
        /// 紧急联系电话
        /// </summary>
        public string EmergencyContactTel { get; set; }
        /// <summary>
        /// 备用联系电话
        /// </summary>
        public string BackupContactTel { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Mailbox { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
}
