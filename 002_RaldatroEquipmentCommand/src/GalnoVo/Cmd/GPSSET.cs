/*
 * Passes Param.Data unchanged to Assemble, adding no prefix or "#", and expects a reply with code
 * 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class GPSSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Param.Data),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
