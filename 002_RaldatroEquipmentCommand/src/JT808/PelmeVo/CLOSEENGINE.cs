/*
 * Builds the engine-off command, whose frame, reply handling and Cache entry depend on the MacName
 * extension.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class CLOSEENGINE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only MD808 uses 0x8600 with body 0x20 0x00 and waits for a 0x8600 reply, with Cache
            // 30. Every other MacName gets 0x8506 with body 0x26 0x01 0x02, CanReply NO, no
            // RespondCode and Cache 300.
            if (parameters.GetExtend("MacName") == "MD808")
            {
                var rest = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x20, 0x00 });
                Dictionary<string, string> ext = new Dictionary<string, string>();
                ext.Add("IsRepeat", "123");
                ext.Add("Cache", "30");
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
                // OPENENGINE sends this same frame with a final byte of 0x01 instead of 0x02.
                var rest = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x06 }, new byte[] { 0x26, 0x01, 0x02 });

                Dictionary<string, string> ext = new Dictionary<string, string>();
                ext.Add("IsRepeat", "123");
                ext.Add("Cache", "300");

                return new CmdResultData
                {
                    Data = rest,
                    CanReply = Data.ReplyEnum.NO,
                    ExtData = ext,
                };
            }
        }
    }
}
