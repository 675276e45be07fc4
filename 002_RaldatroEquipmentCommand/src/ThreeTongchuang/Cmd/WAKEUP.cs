/*
 * Sends the fixed SMS text "wake#" for the Macid and reads no parameter data.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class WAKEUP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "wake#")
            };
        }
    }
}
