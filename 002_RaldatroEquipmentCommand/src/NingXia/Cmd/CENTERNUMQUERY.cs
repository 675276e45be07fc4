/*
 * Builds a binary command 0x34 with no content and expects response code 0x14 back.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class CENTERNUMQUERY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x34);
            cmdResult.RespondCode = new byte[] { 0x14 };
            return cmdResult;
        }
    }
}
