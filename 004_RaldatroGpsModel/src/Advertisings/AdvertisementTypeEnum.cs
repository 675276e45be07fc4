namespace Raldatro.GpsModel.Advertisings
{
    /// <summary>
    /// 广告使用页面类型
    /// </summary>
    public enum AdvertisementTypeEnum
    {
        /// <summary>
        /// 进门轮播
        /// </summary>
        Getinto = 0,

        /// <summary>
        /// 首页轮播
        /// </summary>
        HomePage = 1
    }
    /// <summary>
    /// 审核状态
    /// </summary>
    public enum StatusEnum
    {
        /// <summary>
        /// Ok is 0, so a status that was never assigned reads as Ok.
        /// </summary>
        Ok = 0,
        No = 1,
    }
}
