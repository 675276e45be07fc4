/*
 * Builds the frame with code AE05 for this device id, with the caller's string as the unchanged
 * payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETNETWORKRECONNECTION : CreateCommandAbstract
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
