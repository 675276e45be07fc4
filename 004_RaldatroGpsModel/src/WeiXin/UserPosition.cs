namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 用户发送过来的位置
    /// </summary>
    public class UserPosition
    {
        /// <summary>
        /// 应用id
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 精度
        /// </summary>
        public double Precision { get; set; }
    }
}
