/*
 * Builds the frame with code AR18, using the caller's string as the unchanged payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class TIMETRACKING : CreateCommandAbstract {
        public override CmdResultData Create(ParamData parameters) {

            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AR18", parameters.Param.Data)
            };
        }
    }
}
