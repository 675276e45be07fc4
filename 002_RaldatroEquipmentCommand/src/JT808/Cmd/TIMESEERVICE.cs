/*
 * Sends only a frame built from the Macid and message ID 0x03 0x06, with no body, and marks the
 * command as expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设定服务器时间
    /// </summary>
    class TIMESEERVICE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x03, 0x06 }),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
