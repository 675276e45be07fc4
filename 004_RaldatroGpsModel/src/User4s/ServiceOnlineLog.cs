using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 4s在线服务记录(预约、留言的处理日志)
    /// </summary>
    public class ServiceOnlineLog
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 来源表
        /// </summary>
        public TableTypeEnum TableType { get; set; }
        /// <summary>
        /// 来源记录Id
        /// </summary>
        public Guid TableId { get; set; }
        /// <summary>
        /// 接收用户
        /// </summary>
        public Guid ReceiveId { get; set; }
        /// <summary>
        /// 处理人
        /// </summary>
        public Guid HandleId { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public List<object> Content { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }
    }
}
