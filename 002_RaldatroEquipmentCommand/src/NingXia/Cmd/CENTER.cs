/*
 * Builds a binary command 0x58 whose content is the parameter text followed by ",", and expects
 * response code 0x7F.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class CENTER :CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x58, parameters.Param.Data + ",");
            cmdResult.RespondCode = new byte[] { 0x7F };
            return cmdResult;
        }
    }
}
