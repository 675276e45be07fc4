/*
 * Requests code AP00 for this device id with no payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class STATUS : CreateCommandAbstract {
        public override CmdResultData Create(ParamData parameters) {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid,"AP00")
            };
        }
    }
}
