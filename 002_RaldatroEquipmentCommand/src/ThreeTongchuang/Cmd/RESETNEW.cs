/*
 * Sends the bare RESET keyword for every device, like RESET's default branch, with CanReply set to
 * YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class RESETNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "RESET"),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
