/*
 * Builds the trunk-close command as a 0x8600 frame with body 0x02 0x00 and waits for a 0x8600
 * reply. MacName is not checked.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class CLOSETRUNK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // OPENTRUNK's MD808 branch sends this same frame with body 0x01 0x00 instead.
            var rest = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x02, 0x00 });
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
    }
}
