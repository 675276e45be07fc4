/*
 * Passes the device's Macid and the bare keyword "FIND" to Assembles.Assemble and returns those
 * bytes, leaving CanReply at its default.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class FIND : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "FIND")
            };
        }
    }
}
