/*
 * Login request and response shapes with no logic: LogingParam carries the credentials and client
 * context in, LoginResultDto carries the outcome back, and HelpVersionLoginResultDto is a reduced
 * result whose id is a string rather than a Guid.
 */
using System;

namespace Raldatro.LocationService.Dtos.LoginDtos
{
    public class LoginResultDto
    {
        public Guid id { get; set; }

        /// <summary>
        /// Typed as a string rather than a bool, so any check on it compares text.
        /// </summary>
        public string success { get; set; }
        public string mds { get; set; }
        public string LoginType { get; set; }
        public int grade { get; set; }

        public string msg { get; set; }
        public int errorCode { get; set; }
        public string userName { get; set; }
        public string PoiAddress { get; set; }
        public string SetPositionType { get; set; }
    }

    public class HelpVersionLoginResultDto
    {
        public string id { get; set; }

        public string success { get; set; }
        public string mds { get; set; }
        public string LoginType { get; set; }
        public int grade { get; set; }

        public string msg { get; set; }
        public int errorCode { get; set; }
    }

    public class LogingParam
    {
        /// <summary>
        /// Whether this arrives MD5-hashed is flagged by ISMD5 below.
        /// </summary>
        public string LoginPassword { get; set; }

        public string LoginName { get; set; }

        public string LoginType { get; set; }

        public string language { get; set; }

        /// <summary>
        /// A double, so fractional offsets such as 5.5 fit.
        /// </summary>
        public double timeZone { get; set; }

        public string apply { get; set; }
        /// <summary>
        /// 用户登录ip
        /// </summary>
        public string login_ip { get; set; }

        /// <summary>
        /// 登录请求地址
        /// </summary>
        public string loginUrl { get; set; }

        /// <summary>
        /// 密码是否md5加密
        /// </summary>
        public bool ISMD5 { get; set; }

        /// <summary>
        /// JPush AppKey
        /// </summary>
        public string pushid { get; set; }
    }
}
