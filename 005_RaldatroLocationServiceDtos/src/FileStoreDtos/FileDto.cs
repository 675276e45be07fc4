namespace Raldatro.LocationService.Dtos.FileStoreDtos
{
    /// <summary>
    /// 文件存储服务
    /// </summary>
    public class FileDto
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public long UploadDate { get; set; }
    }
}
