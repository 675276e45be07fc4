namespace Raldatro.OpenApi.WeiXin.Data
{
    /// <summary>
    /// 用户地理位置(微信位置上报事件)
    /// </summary>
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Precision { get; set; }
    }
}
