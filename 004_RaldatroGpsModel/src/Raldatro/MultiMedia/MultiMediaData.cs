namespace Raldatro.MultiMedia
{
    /// <summary>
    /// 多媒体数据
    /// </summary>
    public class MultiMediaData
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        public string MultiMediaName { set; get; }

        /// <summary>
        /// 文件总大小
        /// </summary>
        public int TotalSize { set; get; }

        /// <summary>
        /// 当前文件大小
        /// </summary>
        public int CurrentSize { set; get; }

        /// <summary>
        /// 标识
        /// </summary>
        public object Session { set; get; }
    }
}
