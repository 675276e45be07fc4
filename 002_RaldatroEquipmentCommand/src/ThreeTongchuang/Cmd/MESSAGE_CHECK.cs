/*
 * Sends a fixed SMS check body with CanReply YES and RespondCode 0x80, taking nothing from Param.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class MESSAGE_CHECK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "check123456"),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
