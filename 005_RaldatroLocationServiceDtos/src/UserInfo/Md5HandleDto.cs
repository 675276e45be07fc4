namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// One digest in four forms. The 16-character forms are shorter than the 32-character ones, and
    /// each length comes in lower and upper case.
    /// </summary>
    public class Md5HandleDto
    {
        /// <summary>
        /// 16位小写
        /// </summary>
        public string Md5min16 { get; set; }
        /// <summary>
        /// 16位大写
        /// </summary>
        public string Md5max16 { get; set; }
        /// <summary>
        /// 32位小写
        /// </summary>
        public string Md5min32 { get; set; }
        /// <summary>
        /// 32位大写
        /// </summary>
        public string Md5max32 { get; set; }

    }
}
