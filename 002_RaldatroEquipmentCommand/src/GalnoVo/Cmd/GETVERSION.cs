/*
 * Sends the fixed "VERSION#" query, reading no parameters, and expects a reply carrying respond
 * code 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class GETVERSION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format($"VERSION#")),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
