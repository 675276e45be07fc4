/*
 * Produces the same AE05 frame as the network reconnection command, with the caller's string as
 * the payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETTINGTIMING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            StringData data = parameters.Param;
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AE05", data.Data)
            };

        }
    }
}
