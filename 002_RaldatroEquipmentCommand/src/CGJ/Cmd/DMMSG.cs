/*
 * Builds a text message frame for the XY_073_GJ device. The frame has a three-byte header, a
 * big-endian length of text plus 8, the device id converted by AscStr.HexToBinary, the GB2312
 * text, an XOR of all preceding bytes and 0x0D. It expects a reply matching 0x3A 0x00.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.CGJ.Cmd
{
    class DMMSG : CreateCommandAbstract
    {
        private byte xor(byte[] tmp)
        {
            int xor = tmp[0];
            for (int i = 1; i < tmp.Length; i++)
            {
                xor ^= tmp[i];
            }
            return (byte)xor;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            //调度消息下发
            byte[] title = Encoding.GetEncoding("GB2312").GetBytes(parameters.Param.Data);
            List<byte> cmd = new List<byte>();
            // A 10-byte title gives LEN 18, written as 0x00 0x12.
            int LEN = title.Length + 8;
            //DW:命令
            cmd.AddRange(new byte[] { 0x44, 0x57, 0x3A });
            //LEN:长度
            cmd.AddRange(new byte[] { (byte)(LEN >> 8), (byte)(LEN) });
            cmd.AddRange(AscStr.HexToBinary(parameters.Macid, true));
            cmd.AddRange(title);
            // xor runs before 0x0D is added, so the end byte is outside the checksum.
            cmd.Add(xor(cmd.ToArray()));
            cmd.Add((byte)0x0D);
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = cmd.ToArray();
            cmdResult.RespondCode = new byte[] { 0x3A, 0x00 };
            cmdResult.CanReply = ReplyEnum.YES;
            return cmdResult;

        }
    }
}
