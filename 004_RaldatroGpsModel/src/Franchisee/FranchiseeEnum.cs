namespace Raldatro.GpsModel.Franchisee
{
    /// <summary>
    /// 加盟店类型
    /// </summary>
    public enum FranchiseeEnum
    {
        /// <summary>
        /// 4s店
        /// </summary>
        Car4Sshop,

        /// <summary>
        /// 美容店
        /// </summary>
        BeautyShop,

        /// <summary>
        /// 汽修
        /// </summary>
        Garage
    }
}
