using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.Data
{
    /// <summary>
    /// 指令生成结果：设备指令数据及其请求信息
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 终端指令数据
        /// </summary>
        public byte[] CmdData { get; set; }

        /// <summary>
        /// 响应码
        /// </summary>
        public byte[] RespondCode { get; set; }

        /// <summary>
        /// 终端是否需要应答
        /// </summary>
        public ReplyEnum CanReply { get; set; }

        /// <summary>
        /// 设备Macid
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public MacTypeEnum MacType { get; set; }

        /// <summary>
        /// 指令类型
        /// </summary>
        public CommandTypeEnum CommandType { get; set; }

        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
