/*
 * Sends Param.Data unchanged as the body of an IP frame, marked with CanReply YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class IPPORT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "IP", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
