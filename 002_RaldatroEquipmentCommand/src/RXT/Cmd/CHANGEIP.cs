/*
 * Builds the payload of an address-change command from comma-separated text. The first item is
 * sent as a length-prefixed ASCII string and the second as a four-byte port. The bytes go, with
 * the device id and code 0x86, to Assembles.Assemble.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 更改IP地址
    /// </summary>
    internal class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Empty entries are dropped, so "a,,8080" still gives two items. Fewer than two items
            // makes the indexing below throw.
            var param = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var list = new List<byte>();
            list.AddRange( new byte[] {0x02,0x01 } );
            list.Add((byte)( param[0].Length));
            list.AddRange(Encoding.ASCII.GetBytes(param[0]));

            //PORT
            list.AddRange(new byte[] { 0x02});
            // This length byte is the number of port bytes, which is always four;
            // "8080" gives 04, then 00 00 1F 90.
            list.Add((byte)4);
            
            // The port's bytes are written most significant first, down to the lowest.
            int x = Convert.ToInt32(param[1]);
            int p1 = 255 << 24;
            list.Add((byte)(((x & p1) >> 24) & 0xff));//和p1与得出高8位，然后右移24位，因为运算结果是int类型，int类型占32位，但是我们需要的只是8位，所以轮到所以&一个0xff。
            int p2 = 255 << 16;
            list.Add((byte)(((x & p2) >> 16) & 0xff));
            int p3 = 255 << 8;
            list.Add((byte)(((x & p3) >> 8) & 0xff));
            int p4 = 255;
            list.Add((byte)((x & p4) & 0xff));
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };

        }
    }
}
