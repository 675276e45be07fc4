using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_APP_Version_Manager
    /// </summary>		
    public class APP_Version_Manager
    {
        /// <summary>
        /// id唯一标识
        /// </summary>
        public Guid Id { set; get; }

        /// <summary>
        /// 发布app名称
        /// </summary>
        public string AppName { set; get; }

        /// <summary>
        /// app所属系统（ios、android）
        /// </summary>
        public string Platform { set; get; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { set; get; }

        /// <summary>
        /// 版本概要
        /// </summary>
        public string Description { set; get; }

        /// <summary>
        /// app下载地址
        /// </summary>
        public string DownloadUrl { set; get; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime UpdateTime { set; get; }

        /// <summary>
        /// 分享qq、微信、微博 链接
        /// </summary>
        public string ShareLink { set; get; }

        /// <summary>
        /// App分享二维码
        /// </summary>
        public string ShareQcode { set; get; }

        /// <summary>
        /// 升级文件下载链接
        /// </summary>
        public string CmdFileUrl { set; get; }
    }
}
