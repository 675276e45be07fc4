namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 获取语音中心号码
    /// </summary>
    public class GETCENTERDto
    {
        /// <summary>
        /// 电话号码
        /// </summary>
        public string cenNum { set; get; }

    }
}
