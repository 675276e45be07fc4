namespace Raldatro.GpsModel.DraveNex
{
    /// <summary>
    /// 车乐邦消息格式
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 普通短信
        /// </summary>
        Normal = 0
    }
}
