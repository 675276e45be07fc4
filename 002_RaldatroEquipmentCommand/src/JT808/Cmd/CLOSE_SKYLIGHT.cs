/*
 * Sends a fixed skylight-close command under 0x86 0x00 with body 00 02 and expects a reply
 * carrying the same two-byte code, 86 00. Only Macid is read from the parameter, and the extension
 * entries match those of the other 0x86 0x00 commands.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 关闭天窗
    /// </summary>
    class CLOSE_SKYLIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x00, 0x02 });

            Dictionary<string, string> wheres = new Dictionary<string, string>();
            wheres.Add("IsRepeat", "123");
            wheres.Add("Cache", "30");

            CmdResultData result = new CmdResultData();
            result.Data = tempbytes;
            result.ExtData = wheres;//扩展参数
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = new byte[] { 0x86, 0x00 };

            return result;
        }
    }
}
