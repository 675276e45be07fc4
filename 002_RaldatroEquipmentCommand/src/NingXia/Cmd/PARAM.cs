/*
 * Builds a binary command 0x33 with no content and expects response code 0x13 back.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x33);
            cmdResult.RespondCode = new byte[] { 0x13 };
            return cmdResult;
        }
    }
}
