namespace Raldatro.GpsModel.Responses
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public class ParametFileData
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
