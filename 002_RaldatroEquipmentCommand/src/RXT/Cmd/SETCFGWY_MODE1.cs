/*
 * Parses the parameter as an integer and sends its low 16 bits, high byte first, after the fixed
 * bytes 0x01 0x06 0x02 in an id 134 frame.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 震动1点报警
    /// </summary>
    internal class SETCFGWY_MODE1 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //震动1
            int param = Convert.ToInt32(parameters.Param.Data);
            var list = new List<byte>();            
            list.AddRange(new byte[] { 0x01,0x06,0x02});
            // For 500 this adds 0x01 0xF4. Higher bits are masked away, so 65536 sends 0x00 0x00.
            list.Add((byte)(((param & 0xff00) >> 8) & 0xff));
            list.Add((byte)(((param & 0xff)) & 0xff));
            
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
