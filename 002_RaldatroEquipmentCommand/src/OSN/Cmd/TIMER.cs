/*
 * Turns "a,b" into two shorts and a trailing 0x00, sent as command 0x34.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.OSN.Cmd
{
    class TIMER : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] data = parameters.Param.Data.Split(',');
            List<Byte> buf = new List<byte>();
            // BitConverter uses machine byte order, so on little-endian hosts "60,120" gives 3C 00
            // 78 00 00. Fewer than two values throws.
            buf.AddRange(BitConverter.GetBytes(short.Parse(data[0])));
            buf.AddRange(BitConverter.GetBytes(short.Parse(data[1])));
            buf.Add(0x00);
            return new Data.CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, 0x34, buf.ToArray())
            };
        }
    }
}
