namespace Raldatro.GpsModel.Tracks
{
    /// <summary>
    /// 轨迹扩展数据
    /// </summary>
    public class TracksExtendedData
    {
    }
}
