using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 手环用户信息
    /// </summary>		
    public class BraceletUserInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 关联用户Id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public GenderType Gender { get; set; }

        /// <summary>
        /// 头像存储路径
        /// </summary>
        public string HeadPic { get; set; }

        /// <summary>
        /// 生日时间
        /// </summary>
        public long Birthday { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        public double High { get; set; }

        /// <summary>
        /// 体重
        /// </summary>
        public double Weight { get; set; }
    }
}
