namespace Raldatro.Application.Api.ApiToBll
{
    /// <summary>
    /// 图片广告类型（查询条件）
    /// </summary>
    public enum PictureTypeEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0
    }
}
