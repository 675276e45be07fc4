/*
 * Sends the fixed text "QNUM,0#" behind the 4E 00 length header under 0x83 0x04 and awaits reply
 * code 03 04. Only Macid is read.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 清空爱车号码
    /// </summary>
    class EMPTYLOVE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> bytearr = Encoding.GetEncoding("GBK").GetBytes("QNUM,0#").ToList();

            bytearr.Insert(0, 0X4E);
            bytearr.Insert(1, 0x00);
            // Count is 9 after the two inserts, so the length byte is 7, the size of "QNUM,0#".
            bytearr.Insert(2, Convert.ToByte(bytearr.Count - 2));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, bytearr);
            result.RespondCode = new byte[] { 0x03, 0x04 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
