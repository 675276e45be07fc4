/*
 * Sends an 11-character number as ASCII in a 0x77 BSJ frame. The check counts characters only, so
 * any other length throws ArgumentNullException while non-digit characters pass through.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class SLAVE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string t = parameters.Param.Data;
            if (t.Length != 11)
                throw new ArgumentNullException("确保号码为11位！");

            List<byte> byteResult = new List<byte>();
            byteResult.AddRange(System.Text.Encoding.ASCII.GetBytes(t));

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x77, byteResult.ToArray())
            };
        }
    }
}
