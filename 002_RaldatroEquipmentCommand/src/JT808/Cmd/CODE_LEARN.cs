/*
 * Frames a single-byte body, 0x87, under 0x81 0x05 for the given Macid and marks it as needing no
 * reply. No other input is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 故障码清除
    /// </summary>
    class CODE_LEARN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 },
                new byte[] { 0x87 });
            result.CanReply = ReplyEnum.NO;
            return result;
        }
    }
}
