/*
 * Builds a binary command 0x43 with no content and expects response code 0x23 back.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class MACINFOQUERY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x43);
            cmdResult.RespondCode = new byte[] { 0x23 };
            return cmdResult;
        }
    }
}
