using System;

namespace Raldatro.GpsModel.GuanAibao
{
    /// <summary>
    /// Baby
    /// </summary>
    public class Baby
    {
        public Baby()
        {
            // Only AddTime is set, in UTC. Id stays empty until a caller assigns it.
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 表Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 账户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 宝宝昵称
        /// </summary>
        public string BabyName { get; set; }
        /// <summary>
        /// 宝宝头像
        /// </summary>
        public string BabyPic { get; set; }
        /// <summary>
        /// 关注设备Id
        /// </summary>
        public string Macid { get; set; }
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
        /// 身高
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 设备监护人手机
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 序列化时间
        /// </summary>
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 允许紧急号码呼入的静音时段
        /// </summary>
        [Obsolete("转向GpsUserPushConfig表", false)]
        public System.Collections.Generic.List<EquipmentQuietTime> QuietTime { get; set; }
        /// <summary>
        /// 白名单号码
        /// </summary>
        [Obsolete("转向GpsUserPushConfig表", false)]
        public System.Collections.Generic.List<WhiteList> WhiteList { get; set; }
        /// <summary>
        /// 父及号码列表
        /// GPS_WatchProtecterList  需要备份
        /// </summary>
        [Obsolete("转向GpsUserPushConfig表", false)]
        public System.Collections.Generic.List<FamilyNumberList> FamilyNumberList { get; set; }
    }
}
