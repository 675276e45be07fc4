using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 预约授权管理
    /// </summary>
    public class EmpowerManage
    {
        public EmpowerManage()
        {
            // StartTime and EndTime default to the Unix epoch in UTC, which marks them as not set
            // yet.
            var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Id = Guid.NewGuid();
            StartTime = dt;
            EndTime = dt;
            AddTime = DateTime.UtcNow;
            // Both collections start empty, so a new grant has no functions until some are added.
            FunctionList = new List<int>();
            ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid CustId { get; set; }
        /// <summary>
        /// 被授权人Id
        /// </summary>
        public Guid Authorized { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 设备硬件终端Id
        /// </summary>
        public Guid EquipmentId { get; set; }
        /// <summary>
        ///授权用户是否失效：1失效，默认为0
        /// </summary>
        public int IsExpire { get; set; }
        /// <summary>
        ///  授权开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 授权截至时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 功能权限id集
        /// </summary>
        public List<int> FunctionList { get; set; }
        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }

    }
}
