/*
 * Wraps Param.Data as "LBSON,<data>#" and expects a reply with code 0x15; for example, data "1"
 * gives "LBSON,1#".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class LBSON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"LBSON,{parameters.Param.Data}#"),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
