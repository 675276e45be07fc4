/*
 * Sends the bare FACTORY frame with no model check, marked with CanReply YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class FACTORYNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "FACTORY"),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
