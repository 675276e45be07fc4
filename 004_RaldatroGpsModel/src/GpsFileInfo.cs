using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_FileInfo
    /// </summary>		
    public class GpsFileInfo
    {
        /// <summary>
        /// 文件名		
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 更新时间		
        /// </summary>		
        public DateTime UpDateTime { get; set; }

        /// <summary>
        /// MD5		
        /// </summary>		
        public string MD5 { get; set; }
    }
}
