/*
 * Sends the fixed text "QTIME,0#" behind the 4E 00 length header under 0x83 0x04 and awaits reply
 * code 03 04. Nothing from the parameter besides Macid is used.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 清除勿却类型
    /// <remarks>
    /// //参数：0
    /// 时间格式是24小时制： 若分钟为空则后台给0；小时不能为空
    /// </remarks>
    /// </summary>
    class EMPTYDISTURB : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> bytearr = Encoding.GetEncoding("GBK").GetBytes("QTIME,0#").ToList();
  
            bytearr.Insert(0, 0X4E);
            bytearr.Insert(1, 0x00);
            // The length byte is computed after the first two inserts. "QTIME,0#" is 8 bytes, so
            // the header becomes 4E 00 08.
            bytearr.Insert(2, Convert.ToByte(bytearr.Count - 2));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, bytearr);
            result.RespondCode = new byte[] { 0x03, 0x04 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
