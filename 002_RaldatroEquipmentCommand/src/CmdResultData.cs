/*
 * Carries what a builder's Create produces; CreateCommandAbstract then copies it into the public
 * ResultData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.Data
{
    /// <summary>
    /// 生成指令的返回结果
    /// </summary>
    internal class CmdResultData
    {
        /// <summary>
        /// The defaults let builders set only what differs: a reply is expected, RespondCode stays
        /// null unless a builder assigns one, and ExtData is an empty dictionary rather than null.
        /// </summary>
        public CmdResultData()
        {
            this.CanReply = ReplyEnum.YES;//默认认为所有指令都回复
            this.RespondCode = null;
            this.ExtData = new Dictionary<string, string>();
        }

        public byte[] Data { get; set; }

        /// <summary>
        /// 认证回复码
        /// <para>反馈码列表不为空时,自动开启验证.验证不通过,重试发送.设备回复后回调.</para>
        /// <para>反馈码不为空时,验证失败,返回false.</para>
        /// </summary>
        public byte[] RespondCode { get; set; }

        /// <summary>
        /// 可能硬件有一些指令不回复，命令发送对应的状态状态
        /// </summary>
        public ReplyEnum CanReply { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
