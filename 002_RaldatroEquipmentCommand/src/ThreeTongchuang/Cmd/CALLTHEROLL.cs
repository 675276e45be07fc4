/*
 * Sends a bare CR frame, "[3G*macid*0002*CR]", marked as expecting a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CALLTHEROLL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "CR"),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
