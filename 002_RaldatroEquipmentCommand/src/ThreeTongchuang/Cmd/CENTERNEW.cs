/*
 * Builds the same CENTER frame as CENTER's default path, without the MT2535 branch or null check,
 * and with CanReply YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CENTERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "CENTER", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
