
namespace Raldatro.GpsModel.MechanicsDocument
{
    /// <summary>
    /// 操作员信息(机械档案的一部分)，与 MechanicsOperatingDto 互相映射
    /// </summary>
    public class OperatingProveInfo
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdNumber { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday { get; set; }
        /// <summary>
        /// 职务
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string FamilyAddress { get; set; }
    }
}
