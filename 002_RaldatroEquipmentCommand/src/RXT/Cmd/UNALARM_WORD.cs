/*
 * Adds up comma-separated integers and sends the total as four bytes, most significant first,
 * after 0x01 0x08 0x04 in an id 134 frame.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 报警屏蔽字设置
    /// </summary>
    internal class UNALARM_WORD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var list = new List<byte>();
            int param2 = 0;
            // Values are summed, not OR-ed, so "1,2,4" gives 7 but "4,4" gives 8. An empty
            // parameter leaves the total at 0, and a non-numeric entry makes int.Parse throw.
            foreach (var i in param)
	        {
                var i2 = int.Parse(i);
                param2 = param2 + i2;
	        }
            list.AddRange(new byte[] { 0x01, 0x08, 0x04 });
            int p1 = 255 << 24;
            // A total of 7 is written as 00 00 00 07.
            list.Add((byte)(((param2 & p1) >> 24) & 0xff));//和p1与得出高8位，然后右移24位，因为运算结果是int类型，int类型占32位，但是我们需要的只是8位，所以轮到所以&一个0xff。
            int p2 = 255 << 16;
            list.Add((byte)(((param2 & p2) >> 16) & 0xff));
            int p3 = 255 << 8;
            list.Add((byte)(((param2 & p3) >> 8) & 0xff));
            int p4 = 255;
            list.Add((byte)((param2 & p4) & 0xff));
            
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
