/*
 * Splits the parameter on commas and sends the first two values as single bytes after 0x01 0x0E
 * 0x02 in an id 134 frame.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 车箱开关控制
    /// </summary>
    internal class TRUNK_SET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param=parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // Each value must parse as 0 to 255, so "1,0" adds 0x01 0x00. Values after the second
            // are ignored, and fewer than two throw.
            byte arg1 = byte.Parse(param[0]);
            byte arg2 = byte.Parse(param[1]);
            var list = new List<byte>();
            list.AddRange( new byte[] {0x01,0x0e,0x02 } );
            list.Add(arg1);
            list.Add(arg2);
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
