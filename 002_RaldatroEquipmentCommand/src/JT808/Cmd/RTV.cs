/*
 * Packs six string parameters (file name, start offset, total length, transfer mode, packet
 * number, packet size) into a byte payload. Assembles.Assemble then frames it for the device under
 * message ID 0x91 0x01.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class RTV : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //读取文件名  起始长度  总长度  传输方式  包顺序号  包大小
            var data = new List<byte>();
            var v = parameters.Param.GetParams();
            //文件名
            var nameBytes = Encoding.GetEncoding("GBK").GetBytes(v[0]);
            // A one-byte length prefix comes before the GBK name bytes.
            data.Add((byte)nameBytes.Length);
            data.AddRange(nameBytes);
            //数据起始位置
            int startIndex = int.Parse(v[1]);
            // Two bytes, high byte first, keeping the low 16 bits: 300 becomes 0x01 0x2C.
            data.AddRange(new byte[] { (byte)(startIndex >> 8), (byte)startIndex });
            //数据总长度
            int dataMax = int.Parse(v[2]);
            // Same two-byte, high-first layout as the start offset.
            data.AddRange(new byte[] { (byte)(dataMax >> 8), (byte)dataMax });
            //传输方式
            data.Add(byte.Parse(v[3]));
            //包序号
            data.Add(byte.Parse(v[4]));
            //包大小
            data.Add(byte.Parse(v[5]));

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x91, 0x01 }, data);
            return cmd;
        }
    }
}
