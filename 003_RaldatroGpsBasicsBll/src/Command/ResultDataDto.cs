using Raldatro.EquipmentCommand;
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Command
{
    public class ResultDataDto
    {
        /// <summary>
        /// Defaults mark a command as needing no device reply and give it an empty extension map,
        /// so callers can add keys without a null check.
        /// </summary>
        public ResultDataDto()
        {
            this.CanReply = ReplyEnum.NO;
            // ExtData is never null after construction unless a caller assigns null.
            this.ExtData = new Dictionary<string, string>();
        }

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
