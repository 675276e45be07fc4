/*
 * Builds a command whose text is "SOS,D," followed by the caller's comma-separated numbers and a
 * "#" terminator. The text is GBK-encoded, prefixed with a 0x01 byte and framed by
 * Assembles.Assemble under message ID 0x83 0x00, and a reply is expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设置/清除SOS号码
    /// </summary>
    class SOSDEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Empty fields are dropped before the numbers are rejoined, so "123,,456," becomes
            // "SOS,D,123,456#". An input with no numbers still yields "SOS,D,#".
            var numbParam = parameters.Param.Data.Split(',');
            var numbList = new List<string>();
            numbParam.ToList().ForEach(s =>
            {
                if (!string.IsNullOrEmpty(s))
                {
                    numbList.Add(s);
                }
            });

            var numb = string.Join(",", numbList.ToArray());
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(string.Format("SOS,D,{0}#", numb)).ToList();
            data.Insert(0, 0x01);

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data), CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x83, 0x00}
            };
        }
    }
}
