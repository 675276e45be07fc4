/*
 * Parses the parameter as an integer and sends its low 16 bits, high byte first, after three fixed
 * bytes. The frame uses id 134, the same value as 0x86.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 最高限速 
    /// </summary>
    internal class MAXSPEED : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            int param = Convert.ToInt32(parameters.Param.Data);
            var list = new List<byte>();
            list.AddRange (new byte[] {0x01,0x09,0x02 } );
            // For 120 the two bytes are 0x00 0x78, and a non-numeric value makes Convert.ToInt32
            // throw.
            list.Add((byte)(((param & 0xff00) >> 8) & 0xff));
            list.Add((byte)(((param & 0xff)) & 0xff));
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
