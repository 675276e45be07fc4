/*
 * Builds the same CALL frame as CALL's default path, with no model check and CanReply set to YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CALLNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "CALL", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
