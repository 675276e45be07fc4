/*
 * Builds a fixed command whose payload is a 0x01 byte followed by the GBK bytes of "ddc,1", with
 * no "#" terminator. The parameter data is never read; only the Macid is used, for framing under
 * message ID 0x83 0x00 with a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 开机启动服务器
    /// </summary>
    class STARTUP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes("ddc,1").ToList();
            data.Insert(0, 0x01);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x83, 0x00}
            };
        }
    }
}
