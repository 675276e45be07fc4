using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 运营平台公司信息
    /// </summary>
    public class KBplatformInfo
    {
        /// <summary>
        /// 与KBcustomerInfo中的Id对应
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 运营商名称
        /// </summary>
        public string OperatorName { get; set; }
        /// <summary>
        /// 域名地址
        /// </summary>
        public string PlatformUrl { get; set; }
        /// <summary>
        /// IP和端口
        /// </summary>
        public string IpPort { get; set; }
    }
}
