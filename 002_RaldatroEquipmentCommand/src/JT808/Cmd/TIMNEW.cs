/*
 * Sends the text "RTC123456 " followed by the caller's data. The text is GBK-encoded with a
 * leading 0x01 byte and framed under message ID 0x83 0x00, with a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设置设备时间
    /// </summary>
    class TIMNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The time string is neither parsed nor checked here; whatever text arrives is
            // appended after the space as it is.
            var time = parameters.Param.Data;
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(string.Format("RTC123456 {0}", time)).ToList();
            data.Insert(0, 0x01);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data), CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x83, 0x00}
            };
        }
    }
}
