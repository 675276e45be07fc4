/*
 * Sends eight zero bytes under the same 0x81 0x15 message ID as ENDTAPE. Unlike ENDTAPE, it marks
 * the command as awaiting a reply whose code is the single byte 0x81.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 停止录音
    /// </summary>
    class END_REC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> tempData = new List<byte>();
            tempData.AddRange(new byte[8]);
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x15 }, tempData.ToArray());
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = new byte[] { 0x81 };
            return result;
        }
    }
}
