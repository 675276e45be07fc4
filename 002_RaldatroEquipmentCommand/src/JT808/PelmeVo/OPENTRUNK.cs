/*
 * Builds the open-trunk command for a JT808 terminal and picks the frame from the "MacName"
 * extension. For "MD808" it assembles the code 0x86,0x00 with the word 0x01,0x00, waits for a
 * matching response code and adds a Cache entry. Any other name gets 0x85,0x00 with no reply
 * expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class OPENTRUNK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The match is an exact, case-sensitive string comparison, so any other value takes
            // the else branch.
            if (parameters.GetExtend("MacName") == "MD808")
            {
                var rest = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x01, 0x00 });
                Dictionary<string, string> ext = new Dictionary<string, string>();
                ext.Add("IsRepeat", "123");
                ext.Add("Cache", "30");
                // ExtData carries both "IsRepeat" and "Cache" as strings, and RespondCode repeats
                // the code bytes given to Assemble.
                return new CmdResultData
                {
                    ExtData = ext,
                    Data = rest,
                    CanReply = ReplyEnum.YES, //响应类型为需要指定响应确认码
                    RespondCode = new byte[] { 0x86, 0x00 },//请求最终响应码
                };
            }
            else
            {
                // Flag word 0x0800 here matches the word that the SN open-trunk command sends;
                // no Cache entry is added on this path.
                var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x08, 0x00 });

                // Only the "IsRepeat" entry is shared with the MD808 path.
                Dictionary<string, string> ext = new Dictionary<string, string>();
                ext.Add("IsRepeat", "123");
                return new CmdResultData
                {
                    Data = bytes,
                    CanReply = Data.ReplyEnum.NO,
                    ExtData = ext,
                };
            }
        }
    }
}
