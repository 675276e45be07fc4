/*
 * Builds a binary command 0x55 with no content and expects response code 0x7F back.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class RESET : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x55);
            cmdResult.RespondCode = new byte[] { 0x7F };
            return cmdResult;
        }
    }
}
