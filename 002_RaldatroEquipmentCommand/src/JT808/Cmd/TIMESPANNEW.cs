/*
 * Has the same shape as the mode-3 command but uses mode 1. The caller's data fills the third
 * field of "MODE,1,{0},1,1,1#", which is GBK-encoded, prefixed with 0x01 and framed under message
 * ID 0x83 0x00.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// MODE 模式设置【定时省电】
    /// </summary>
    class TIMESPANNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(string.Format("MODE,1,{0},1,1,1#", parameters.Param.Data)).ToList();
            data.Insert(0, 0x01);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data), CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x83, 0x00}
            };
        }
    }
}
