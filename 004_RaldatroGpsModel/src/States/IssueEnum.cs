namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 密保问题
    /// </summary>
    public enum IssueEnum
    {
        /// <summary>
        /// 父亲的生日
        /// </summary>
        FatherBirthday=0,

        /// <summary>
        /// 出生地
        /// </summary>
        Birthplace=1,

        /// <summary>
        /// 交通工具
        /// </summary>
        Means=2,
        /// <summary>
        /// 风云密保信息
        /// </summary>
        FY = 3,
        
    }
}
