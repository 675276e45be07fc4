/*
 * Places the caller's data, unchecked, as the third field of "MODE,3,{0},1,1,1#", so any commas in
 * it add extra fields. The text is GBK-encoded, prefixed with a 0x01 byte and framed under message
 * ID 0x83 0x00.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// MODE 模式设置【超级省电】
    /// </summary>
    class SUPERPOWER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(string.Format("MODE,3,{0},1,1,1#", parameters.Param.Data)).ToList();
            data.Insert(0, 0x01);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data), CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x83, 0x00}
            };
        }
    }
}
