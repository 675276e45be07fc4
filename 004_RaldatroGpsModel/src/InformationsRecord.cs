using Raldatro.GpsModel.Informations;
using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 通知记录
    /// </summary>
    public class InformationsRecord
    {
        /// <summary>
        /// 通知唯一Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 关联用户Id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 通知内容Id
        /// </summary>
        public Guid NewsId { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 栏目类型
        /// </summary>
        public ColumnEnum Column { get; set; }

        /// <summary>
        /// 当前前通知
        /// </summary>
        public ConditionEnum Condition { get; set; }
    }
}
