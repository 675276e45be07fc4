/*
 * Sends a bare VERNO frame that expects a reply, with RespondCode set to 0x80.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class GETVERSION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "VERNO"),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
