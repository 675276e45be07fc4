using System;
using System.Collections.Generic;


namespace Raldatro.GpsModel.Cmd {
    /// <summary>
    /// 下发的命令
    /// </summary>
    public class EquipmentCmd {
        /// <summary>
        /// Number starts at 0, AddTime at UTC now, and ExtData empty, so it can be written to at
        /// once. Id and SendTime are not set and keep their defaults until the sender fills them
        /// in.
        /// </summary>
        public EquipmentCmd() {
            this.AddTime = DateTime.UtcNow;
            this.ExtData = new Dictionary<string, string>();
            // A Number of 0 marks a command that has not yet been given a sequence number.
            this.Number = 0;
        }

        /// <summary>
        /// 命令ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 机器码ID 也就是定位器的ID 
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data { get; set; }
        /// <summary>
        /// 返回回来的数据
        /// </summary>
        public string ReplyData { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public string Param { get; set; }

        /// <summary>
        /// 返回执行状态
        /// </summary>
        public bool? IsOK { get; set; }

        /// <summary>
        /// 是否被接收
        /// </summary>
        public bool IsReceive { get; set; }
        /// <summary>
        /// 发送的IP
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 发送的用户类型
        /// </summary>
        public UserTypeEnum UserType { get; set; }
        /// <summary>
        /// 发送的时间
        /// </summary>
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 发送的命令号
        /// </summary>
        public long Number { get; set; }
        /// <summary>
        /// 拓展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
