/*
 * Parses the parameter as an integer and sends all four of its bytes, most significant first,
 * after 0x01 0x05 0x04 in an id 134 frame. The 0x04 equals the number of value bytes.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 震动2点报警
    /// </summary>
    internal class SETCFGWY_MODE2 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //震动2点报警
            int param = Convert.ToInt32(parameters.Param.Data);
            var list = new List<byte>();
            list.AddRange (new byte[] {0x01,0x05,0x04 } );
            
            int p1 = 255 << 24;
            // Each mask isolates one byte. 1000 gives 00 00 03 E8, and a negative value keeps its
            // two's-complement bytes, so -1 gives FF FF FF FF.
            list.Add((byte)(((param & p1) >> 24) & 0xff));//和p1与得出高8位，然后右移24位，因为运算结果是int类型，int类型占32位，但是我们需要的只是8位，所以轮到所以&一个0xff。
            int p2 = 255 << 16;
            list.Add((byte)(((param & p2) >> 16) & 0xff));
            int p3 = 255 << 8;
            list.Add((byte)(((param & p3) >> 8) & 0xff));
            int p4 = 255;
            list.Add((byte)((param & p4) & 0xff));
            //eg:00 00 03 84
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
