/*
 * Sends the same "TK,REC" keyword as REC's default branch for every device, but with CanReply set
 * to YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class RECNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "TK,REC"),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
