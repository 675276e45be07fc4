/*
 * Builds a framed command that sends a text value and a number to a terminal, picking the payload
 * layout from the "MacName" extension value. DW25E and DW25F get GBK text under message ID 0x8300
 * with no reply; every other model gets a binary parameter list under 0x8103.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macname = parameters.GetExtend("MacName");
            if (macname == "DW25E" || macname == "DW25F")
            {
                var data = Encoding.GetEncoding("GBK").GetBytes($"<*P:0000*IP:{parameters.Param.Data}>").ToList();
                // A 0x01 byte is placed before the text.
                data.Insert(0, 0x01);
                return new CmdResultData { Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data), CanReply = Data.ReplyEnum.NO };
            }
            else
            {
                List<byte> data = new List<byte>();
                if (macname == "DC03")
                {
                    // DC03 takes one more leading 0x02 byte than the default header.
                    data.AddRange(new byte[] { 0x02, 0x02, 0x00, 0x00, 0x00, 0x13 });
                }
                else
                {
                    data.AddRange(new byte[] { 0x02, 0x00, 0x00, 0x00, 0x13 });
                }
                // Data must hold at least two comma-separated fields, or the indexing below
                // throws.
                var datastr = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                // The length byte wraps past 255 characters.
                data.Add((byte)datastr[0].Length);
                data.AddRange(Encoding.ASCII.GetBytes(datastr[0]));
                data.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x18, 0x04 });
                var ip = Convert.ToInt32(datastr[1]);
                // Writes the number big-endian, e.g. 8080 (0x1F90) gives 00 00 1F 90.
                data.Add((byte)((ip & 0xff000000L) >> 24 & 0xffL));
                data.Add((byte)((ip & 0x00ff0000) >> 16 & 0xff));
                data.Add((byte)((ip & 0x0000ff00) >> 8 & 0xff));
                data.Add((byte)((ip & 0x000000ff) >> 0 & 0xff));

                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data);
                return result;
            }

        }
    }
}
