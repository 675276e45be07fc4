/*
 * Always sends code AR10 with the fixed payload 60. FLASHOFLIGHT uses the same code with a payload
 * supplied by the caller.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class FIND : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "AR10", "60");
            return result;
        }
    }
}
