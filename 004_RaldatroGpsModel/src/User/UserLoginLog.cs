namespace Raldatro.GpsModel.User
{
    using System;
    /// <summary>
    /// 用户登录日志
    /// </summary>
    public class UserLoginLog
    {
        public UserLoginLog()
        {
            // Each log entry gets its own Guid. AddTime is not set here and stays at default until
            // the caller fills it.
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// 数据标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 登录用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public UserTypeEnum UserType { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public string ClientType { get; set; }
        /// <summary>
        /// 生成时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 登录时的IP
        /// </summary>
        public string Ip { get; set; }
    }
}
