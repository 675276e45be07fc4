/*
 * Builds the frame with code AP15 for this device id, passing the caller's string through
 * unchanged.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class TIMEZONESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            StringData data = parameters.Param;
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AP15", data.Data)
            };
        }
    }
}
