/*
 * Passes the caller's text through unchanged, preceded by 0x4E, 0x00 and a one-byte length. It is
 * framed under message ID 0x83 0x04, with 0x03 0x04 as the expected response code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 透传指令
    /// </summary>
    class TEXTPASSTH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(parameters.Param.Data).ToList();
            data.Insert(0, 0x4e);
            data.Insert(1, 0x00);
            // After the two inserts, Count is the text length plus 2, so "ABC" gives 4E 00 03 41
            // 42 43. Text longer than 255 bytes makes Convert.ToByte throw OverflowException.
            data.Insert(2, Convert.ToByte(data.Count - 2));

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, data),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x03, 0x04}
            };
        }
    }
}
