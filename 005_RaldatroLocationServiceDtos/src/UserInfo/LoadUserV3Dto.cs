namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Compact device record. pass holds a platform password, so this object must not be written to
    /// logs or exports.
    /// </summary>
    public class LoadUserV3Dto
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public string platenumber { get; set; }

        /// <summary>
        /// 硬件id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string fullName { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string linktel { get; set; }

        /// <summary>
        /// 设备管理员电话
        /// </summary>
        public string adminTel1 { get; set; }

        /// <summary>
        /// 备用电话
        /// </summary>
        public string adminTel2 { get; set; }

        /// <summary>
        /// 平台密码
        /// </summary>
        public string pass { get; set; }

        /// <summary>
        /// SIM
        /// </summary>
        public string sim { get; set; }
    }
}
