/*
 * Sends Param.Data as the body of a MONITOR frame, marked with CanReply YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class MONNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "MONITOR", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
