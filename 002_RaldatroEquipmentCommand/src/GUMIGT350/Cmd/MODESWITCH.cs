/*
 * Builds a GT350 work-mode command from the first two comma-separated values. For example, "1,30"
 * gives "WORKMODE,1,30#". Input with fewer than two values makes para[1] throw.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.GUMIGT350.Cmd
{
    class MODESWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] para = parameters.Param.Data.Split(',');

            CmdResultData result = new CmdResultData();
            result.Data =Assembles.Assemble(string.Format("WORKMODE,{0},{1}#",para[0],para[1]));
            result.RespondCode = new byte[] { 0x80 };
            return result;
        }
    }
}
