using System.ComponentModel;

namespace Raldatro.GpsModel.User
{
    /// <summary>
    /// 证件类型
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// 身份证
        /// </summary>
        [Description("身份证")]
        Identity = 0,
        /// <summary>
        /// 军官证
        /// </summary>
        [Description("军官证")]
        Officer = 1,
        /// <summary>
        /// 行驶证
        /// </summary>
        [Description("行驶证")]
        DrivingLicense = 2,
        /// <summary>
        /// 护照
        /// </summary>
        [Description("护照")]
        Passport = 3,
        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [Description("统一社会信用代码")]
        CreditNumber = 4,
    }
}
