/*
 * Appends Param.Data after a fixed SMS command string and marks the frame as expecting a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class GMT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS,timezone123456", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
