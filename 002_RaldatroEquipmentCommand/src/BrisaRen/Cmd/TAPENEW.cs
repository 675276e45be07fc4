/*
 * Builds the AR13 frame with no payload and marks it as expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class TAPENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AR13"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
