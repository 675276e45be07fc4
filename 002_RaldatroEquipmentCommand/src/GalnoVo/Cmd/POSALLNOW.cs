/*
 * Sends the fixed "AT+SMS=uploc2svr,123456#" text, ignoring parameters, and expects a reply with
 * respond code 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class POSALLNOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"AT+SMS=uploc2svr,123456#"),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
