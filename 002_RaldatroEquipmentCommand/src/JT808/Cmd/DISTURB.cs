/*
 * Builds a QTIME text command from a comma-separated parameter: field 0 is the type, and fields
 * 1–6 are three start/end time pairs. The first matching branch keeps each pair whose two ends are
 * both non-empty and writes it as "start-end". The text is then given a 4E 00 header plus a
 * one-byte text length and sent under 0x83 0x04 with RespondCode 03 04.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 增加勿扰却时间段
    /// <remarks>
    /// //参数：QType,08:10,16:20
    /// 时间格式是24小时制： 若分钟为空则后台给0；小时不能为空
    /// </remarks>
    /// </summary>
    class DISTURB : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The parameter must split into at least seven fields, even if some are empty, or the
            // index checks below throw.
            var tempData = parameters.Param.Data.Split(',');

            List<byte> bytearr = new List<byte>();

            // Branches run from three pairs down to one, and a pair with only one end filled is
            // dropped. For example, "1,08:10,16:20,,,22:00," keeps only the first pair.
            if (tempData[1] != "" && tempData[2] != "" && tempData[3] != "" && tempData[4] != "" && tempData[5] != "" && tempData[6] != "")
            {
                //6时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[1]}-{tempData[2]},{tempData[3]}-{tempData[4]},{tempData[5]}-{tempData[6]}#").ToList();
            }
            else if (tempData[1] != "" && tempData[2] != "" && tempData[3] != "" && tempData[4] != "")
            {
                //4时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[1]}-{tempData[2]},{tempData[3]}-{tempData[4]}#").ToList();
            }
            else if (tempData[1] != "" && tempData[2] != "" && tempData[5] != "" && tempData[6] != "")
            {
                //4时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[1]}-{tempData[2]},{tempData[5]}-{tempData[6]}#").ToList();
            }
            else if (tempData[3] != "" && tempData[4] != "" && tempData[5] != "" && tempData[6] != "")
            {
                //4时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[3]}-{tempData[4]},{tempData[5]}-{tempData[6]}#").ToList();
            }
            else if (tempData[1] != "" && tempData[2] != "")
            {
                //2时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[1]}-{tempData[2]}#").ToList();
            }
            else if (tempData[3] != "" && tempData[4] != "")
            {
                //2时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[3]}-{tempData[4]}#").ToList();
            }
            else if (tempData[5] != "" && tempData[6] != "")
            {
                //2时间段
                bytearr = Encoding.GetEncoding("GBK").GetBytes($"QTIME,{tempData[0]},{tempData[5]}-{tempData[6]}#").ToList();
            }
            else
            {
                // When no pair is complete, the method returns null instead of a result.
                return null;
            }

            bytearr.Insert(0, 0X4E);
            bytearr.Insert(1, 0x00);
            // After two inserts, Count is the text length plus 2, so the third byte holds the text
            // length. For example, "QTIME,1,08:10-16:20#" is 20 bytes, giving header 4E 00 14.
            // Text over 255 bytes makes Convert.ToByte throw.
            bytearr.Insert(2, Convert.ToByte(bytearr.Count - 2));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x04 }, bytearr);
            result.RespondCode = new byte[] { 0x03, 0x04 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
