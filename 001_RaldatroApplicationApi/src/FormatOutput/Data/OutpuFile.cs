using Raldatro.GpsModel.Informations;

namespace Raldatro.Application.Api.FormatOutput.Data
{
    /// <summary>
    /// 返回文件下载
    /// </summary>
    public class OutpuFile
    {
        /// <summary>
        /// 数据流格式
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// 下载文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件数据
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
