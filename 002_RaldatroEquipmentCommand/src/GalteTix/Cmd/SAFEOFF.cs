/*
 * Builds a frame for the device in parameters.Macid with command byte 0x41 and no payload,
 * ignoring the parameter text.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    class SAFEOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x41)
            };
        }


    }
}
