using System;

namespace Raldatro.GpsModel.GuanAibao
{
    /// <summary>
    /// User
    /// </summary>
    public class User
    {
        public User()
        {
            // Each user gets a new Guid and a UTC AddTime at construction.
            Id=Guid.NewGuid();
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 表Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 登录账户Id
        /// </summary>
        public Guid AccountId { get; set; }
        /// <summary>
        /// 用户昵称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string UserPic { get; set; }
        /// <summary>
        /// 性别
        /// -1 未知
        /// 0 女
        /// 1  男
        /// </summary>
        public GenderEnum Gender { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; }
        /// <summary>
        /// 序列化时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
