/*
 * Parses Param.Data as a number, narrows it to a 4-byte float, and sends those bytes under 0x20
 * 0x0B. BitConverter uses machine byte order, so 1.5 yields 00 00 C0 3F on little-endian hosts.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class SETTHRE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var buffer=new List<byte>();
            byte[] heat = BitConverter.GetBytes((float)Convert.ToDouble(parameters.Param.Data));
            buffer.AddRange(heat);
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x20, 0x0b }, buffer.ToArray());
            return cmd;
        }
    }
}
