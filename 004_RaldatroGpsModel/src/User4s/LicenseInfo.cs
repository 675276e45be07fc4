
namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 牌照信息(机械档案的一部分)
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// 牌照号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 登记号
        /// </summary>
        public string RegisterNum { get; set; }
        /// <summary>
        /// 营运证号
        /// </summary>
        public string OperateNum { get; set; }
        /// <summary>
        /// 营运档案号
        /// </summary>
        public string OperateFileNum { get; set; }
        /// <summary>
        /// 管理机关
        /// </summary>
        public string ManageOffice { get; set; }
    }
}
