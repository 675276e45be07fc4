/*
 * Sends the fixed SMS text "mode,3,1" for the Macid and reads no parameter data or device name.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class ROLMode : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "mode,3,1")            
            };
        }
    }
}
