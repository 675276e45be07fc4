/*
 * Builds a binary command 0x91 whose content is the parameter as ASCII text, and expects response
 * code 0x81.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x91, parameters.Param.Data);
            cmdResult.RespondCode = new byte[] { 0x81 };
            return cmdResult;
        }

    }
}
