/*
 * Parses the parameter as an integer and sends it in a 0x86 frame as two bytes, high byte first,
 * after three fixed bytes.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 设置心跳
    /// </summary>
    internal class HBT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            int param = Convert.ToInt32(parameters.Param.Data);
            var list = new List<byte>();
            list.AddRange(new byte[] { 0x01, 0x07, 0x02 });
            // Only the low 16 bits survive, so 300 becomes 0x01 0x2C and 70000 becomes 0x11 0x70.
            list.Add((byte)(((param & 0xff00) >> 8) & 0xff));
            list.Add((byte)(((param & 0xff)) & 0xff));
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };

        }
    }
}
