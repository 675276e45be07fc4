/*
 * Builds a binary command 0x57 whose content is the parameter as ASCII text, and expects response
 * code 0x7F.
 */
using Raldatro.EquipmentCommand.Data;


namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class SETPARAM : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x57, parameters.Param.Data);
            cmdResult.RespondCode = new byte[] { 0x7F };
            return cmdResult;
        }
    }
}
