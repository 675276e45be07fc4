/*
 * Sends a one-time light-flash command with body 00 04, under message ID 0x86 0x00 for most models
 * and 0x85 0x00 for G20. The result awaits a reply coded 86 00 and carries the usual IsRepeat and
 * Cache entries.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 车灯一次闪
    /// </summary>
    class FLASHOFLIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            // The default frame is always built first and then replaced for G20, so only one of
            // the two frames is returned.
            byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x00, 0x04 });

            if (macName == "G20")
            {
                tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x04 });
            }

            Dictionary<string, string> wheres = new Dictionary<string, string>();
            wheres.Add("IsRepeat", "123");
            wheres.Add("Cache", "30");
            
            CmdResultData _result = new CmdResultData();
            _result.ExtData = wheres;//扩展参数
            _result.Data = tempbytes;
            _result.CanReply = ReplyEnum.YES;
            _result.RespondCode = new byte[] { 0x86, 0x00 };
            return _result;
        }
    }
}
