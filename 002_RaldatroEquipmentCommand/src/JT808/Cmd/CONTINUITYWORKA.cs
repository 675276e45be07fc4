/*
 * Wraps the raw parameter text in "<SPGM*P:GMGPS*D:…>" and encodes it as ASCII with no prefix
 * byte. It sends the result under 0x00 0x01 and expects a reply with that same code.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 连续传感器工作时长（包含工作时间）
    /// </summary>
    class CONTINUITYWORKA : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Encoding.ASCII replaces any non-ASCII character with '?', so only plain ASCII
            // parameter text arrives intact.
            byte[] tempbytes = Encoding.ASCII.GetBytes($"<SPGM*P:GMGPS*D:{parameters.Param.Data}>");

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x00, 0x01 }, tempbytes);
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = new byte[] { 0x00, 0x01 };
            return result;
        }
    }
}
