namespace Raldatro.LocationService.Dtos.Utils
{
    /// <summary>
    /// FileName is the name returned and UpFileName the name received. Src is the HTTP link to the
    /// stored file.
    /// </summary>
    public class RaldatroFileSaveDto
    {
        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }
        /// <summary>
        /// 返回的文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        ///接受的文件名
        /// </summary>
        public string UpFileName { get; set; }
        /// <summary>
        /// 文件Src  很早的方法返回的东西意思是当前文件返回的HTTP链接
        /// </summary>
        public string Src { get; set; }
    }
}
