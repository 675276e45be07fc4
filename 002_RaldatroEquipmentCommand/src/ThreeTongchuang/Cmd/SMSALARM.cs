/*
 * Sends Param.Data under keyword LOWBAT with CanReply set to YES, passing the value through
 * without checks.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SMSALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "LOWBAT", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
