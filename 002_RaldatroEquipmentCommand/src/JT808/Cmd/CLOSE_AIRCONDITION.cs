/*
 * Sends a fixed air-conditioning command under 0x86 0x00 with body 00 08, reading nothing but
 * Macid. It is marked CanReply NO but still carries the IsRepeat and Cache extension entries.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 空调开关
    /// </summary>
    class CLOSE_AIRCONDITION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x00, 0x08 });

            Dictionary<string, string> wheres = new Dictionary<string, string>();
            wheres.Add("IsRepeat", "123");
            wheres.Add("Cache", "30");

            return new CmdResultData()
            {
                Data = tempbytes,
                CanReply = ReplyEnum.NO,
                ExtData = wheres
            };
        }
    }
}
