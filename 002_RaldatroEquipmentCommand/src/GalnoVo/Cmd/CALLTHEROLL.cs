/*
 * Sends the fixed "LJDW#" text for every model, ignoring parameters, and expects a reply with
 * respond code 0x15; GPSON sends the same text for model X2.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class CALLTHEROLL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("LJDW#")),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
