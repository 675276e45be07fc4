/*
 * Sends the fixed SMS body "SOS,d", taking no parameters and setting no reply flag.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CENTERDEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "SOS,d")
            };
        }
    }
}
