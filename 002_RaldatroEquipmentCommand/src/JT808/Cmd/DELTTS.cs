/*
 * GBK-encodes the parameter text as-is and prefixes the byte 0x40. It sends the result under 0x83
 * 0x00 and expects a reply whose code equals that message ID.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设置支持DTTS的车型 
    /// </summary>
    class DELTTS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> tempData = Encoding.GetEncoding("GBK").GetBytes(parameters.Param.Data).ToList();

            var macName = parameters.GetExtend("MacName");

            // With an empty parameter, the body is just the 0x40 byte.
            tempData.Insert(0, 0X40);
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, tempData);
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = new byte[] { 0x83, 0x00 };

            return result;
        }
    }
}
