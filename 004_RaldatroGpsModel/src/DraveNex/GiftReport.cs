using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.DraveNex {
    /// <summary>
    /// 打赏信息列表类
    /// </summary>
    public class GiftReport {
        /// <summary>
        /// The Id is left as Guid.Empty so a new record can be told apart from a stored one.
        /// UserIdList starts empty rather than null.
        /// </summary>
        public GiftReport() {
            this.Id = default(Guid);
            this.UserIdList = new List<Guid>();
            this.AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 数据库的id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 打赏的用户列表
        /// </summary>
        public List<Guid> UserIdList { get; set; }

        /// <summary>
        /// 打赏的金额
        /// </summary>
        public int Money { get; set; }
        /// <summary>
        /// 打赏描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
