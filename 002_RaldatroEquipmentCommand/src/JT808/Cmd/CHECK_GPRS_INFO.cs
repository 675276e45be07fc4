/*
 * Produces a fixed query under 0x07 0xD2 with body 01 07 and reads nothing from the parameter
 * except Macid. The result is marked as awaiting a reply matched by RespondCode 07 D3 81 07.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 获取GPRS信息
    /// 任意参数。
    /// </summary>
    class CHECK_GPRS_INFO : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // These IsRepeat and Cache keys are the same ones the other reply-expecting commands
            // in this namespace attach; only the Cache value varies between them.
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "25");

            CmdResultData result = new CmdResultData();
            result.ExtData = ext;//扩展参数
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = new byte[] { 0X07, 0XD3, 0X81, 0X07 };

            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x07, 0xD2 }, new byte[] { 0x01, 0x07 });
            return result;
        }
    }
}
