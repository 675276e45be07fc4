/*
 * Sends the fixed "DYD,000000#" text, ignoring all parameters, and marks the command as expecting
 * no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class LOCKCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"DYD,000000#"),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
