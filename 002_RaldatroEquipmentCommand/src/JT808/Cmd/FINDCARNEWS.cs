/*
 * Sends the GBK text "##Mode_" followed by the raw parameter under 0x83 0x04, behind the 4E 00
 * length header, and awaits reply code 03 04.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 0111  设置终端GPS位置上传模式
    /// <remarks>
    /// 参数：##Mode_0/1
    /// </remarks>
    /// </summary>
    class FINDCARNEWS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> bytearr = Encoding.GetEncoding("GBK").GetBytes($"##Mode_{parameters.Param.Data}").ToList();

            bytearr.Insert(0, 0X4E);
            bytearr.Insert(1, 0x00);
            // For parameter "1", the text "##Mode_1" is 8 bytes, so the header is 4E 00 08. No '#'
            // terminator is appended, and text over 255 bytes makes Convert.ToByte throw.
            bytearr.Insert(2, Convert.ToByte(bytearr.Count - 2));


            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, bytearr);
            result.RespondCode = new byte[] { 0x03, 0x04 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
