/*
 * Wraps the GBK text "JTCALL,<Param.Data>#" behind a 0x4E, 0x00 and length header, assembles it
 * under 0x83 0x04, and expects a 0x03 0x04 reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设备监听
    /// </summary>
    class REMOTELISTEN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            var macName = parameters.GetExtend("MacName");
            var data = Encoding.GetEncoding("GBK").GetBytes(string.Format("JTCALL,{0}#", parameters.Param.Data)).ToList();

            data.Insert(0, 0x4E);
            data.Insert(1, 0x00);
            // Count now includes the two header bytes, so Count-2 is the text length. For example,
            // "JTCALL,123#" gives 11. Above 255, Convert.ToByte throws.
            data.Insert(2, Convert.ToByte(data.Count - 2));

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, data);
            cmd.RespondCode = new byte[] { 0x03, 0x04 };
            cmd.CanReply = ReplyEnum.YES;

            return cmd;
        }
    }
}
