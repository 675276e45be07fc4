namespace Raldatro.GpsModel.Informations
{
    using System;
    /// <summary>
    /// 信息发布
    /// </summary>
    public class Information
    {
        /// <summary>
        /// Information
        /// </summary>
        public Information()
        {
            // Addtime is stamped in UTC. Id is not generated and stays empty until a caller
            // assigns it.
            Addtime = DateTime.UtcNow;
        }
        /// <summary>
        /// 数据标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserID { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 栏目
        /// </summary>
        public ColumnEnum Column { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 域名
        /// </summary>
        public string DomianName { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
