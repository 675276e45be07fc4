namespace Raldatro.GpsModel.Enclosure
{
    /// <summary>
    /// 围栏级别
    /// </summary>
    public enum LevelEnum
    {
        /// <summary>
        /// 省
        /// </summary>
        Province = 0,
        /// <summary>
        /// 市
        /// </summary>
        City = 1,
        /// <summary>
        /// 区
        /// </summary>
        District = 2,
        /// <summary>
        /// 其他级
        /// </summary>
        Other=3,
        County = District,
        CommunityVillage = Other,
        一级 = City,
        两级 = District,
    }
}
