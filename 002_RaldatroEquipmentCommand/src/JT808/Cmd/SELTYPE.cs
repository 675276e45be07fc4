/*
 * Sends command word 0x20 0x0A with an empty body to the given Macid and marks a reply as
 * expected, leaving RespondCode unset.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class SELTYPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmd = new CmdResultData();

            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x20, 0x0A }, new byte[0]);
            cmd.CanReply = ReplyEnum.YES;
            return cmd;
        }
    }
}
