/*
 * Sends the bare POWEROFF keyword for the Macid, without reading the parameters' Data or MacName.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SHOUTDOWN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "POWEROFF")
            };
        }
    }
}
