namespace Raldatro.GpsModel.MultiMedia
{
    /// <summary>
    /// 多媒体类型
    /// </summary>
    public enum TypeEnum
    {
        /// <summary>
        /// 图片
        /// </summary>
        Picture=1,
        /// <summary>
        /// 视频
        /// </summary>
        Video=2,
        /// <summary>
        /// 声音
        /// </summary>
        Voice=3,
        /// <summary>
        /// 文本
        /// </summary>
        Text=4,
        /// <summary>
        /// 串口上送
        /// </summary>
        SerialNet=5,
        Audio = Voice,
    }
}
