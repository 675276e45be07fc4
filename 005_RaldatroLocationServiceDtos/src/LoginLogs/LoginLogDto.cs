using System;

namespace Raldatro.LocationService.Dtos.LoginLogs
{
    /// <summary>
    /// Log entry as written; LoginType is a string here but an int in LoginLogDto, so values need
    /// converting between the two.
    /// </summary>
    public class LoginlogsDto
    {
        public Guid UserId { get; set; }
        public string ClientType { get; set; }

        public DateTime AddTime { get; set; }
        public string Ip { get; set; }
        /// <summary>
        /// 登录方式
        /// </summary>
        public string LoginType { get; set; }
    }

    /// <summary>
    /// Aggregated login view: Count is the number of logins grouped under this row, held as a long.
    /// </summary>
    public class LoginLogDto
    {
        /// <summary>
        /// 登录名
        /// </summary>
        public string Usernmae { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public string ClientType { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 登录Ip
        /// </summary>
        public string Ip { get; set; }
        /// <summary>
        /// 登录方式
        /// </summary>
        public int LoginType { get; set; }

        /// <summary>
        /// 登录次数
        /// </summary>
        public long Count { get; set; }
    }
}
