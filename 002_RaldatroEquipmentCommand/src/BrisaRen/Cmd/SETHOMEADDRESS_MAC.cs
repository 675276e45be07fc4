/*
 * Builds the frame with code AE02 for this device id, passing the caller's string through
 * unchanged as the payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETHOMEADDRESS_MAC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            StringData data = parameters.Param;
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AE02", data.Data)
            };
        }
    }
}
