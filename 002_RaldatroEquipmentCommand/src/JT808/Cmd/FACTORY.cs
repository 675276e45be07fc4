/*
 * Builds a factory-reset command whose form is chosen by exact MacName match. Six models get body
 * 0x80 under 0x81 0x05 with no reply. JLT100 gets the GBK text "FACTORY#" after a 0x01 byte under
 * 0x83 0x00, and BM101 gets body 0x55. All remaining models send body 0x05 under 0x81 0x05 and
 * differ only in the reply code they wait for.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 恢复出厂
    /// <remarks>
    /// 版本号默认（2版EA工具已改版）。
    /// </remarks>
    /// </summary>
    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            // This check runs first and returns immediately, so these six models never reach the
            // branches below.
            if (macName == "BD01" || macName == "BD02" || macName == "BD02_BMS" || macName == "BM06-BMS" || macName == "FD" || macName == "CF_BMS")
            {
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 },
                    new byte[] { 0X80 });

                _result.CanReply = ReplyEnum.NO;
                return _result;
            }
            if(macName == "JLT100")
            {
                List<byte> tempData = Encoding.GetEncoding("GBK").GetBytes($"FACTORY#").ToList();
                // With the 0x01 prefix, the body is nine bytes: 01 followed by the eight ASCII
                // bytes of "FACTORY#".
                tempData.Insert(0, 0X01);
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, tempData);
                _result.CanReply = ReplyEnum.YES;
                _result.RespondCode = new byte[] { 0x83, 0x00 };
                return _result;
            }
            else if (macName == "BM101")
            {
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 },
                    new byte[] { 0X55 });
                _result.CanReply = ReplyEnum.YES;
                // BM101 awaits a reply with code 81 05, the same as its outgoing message ID.
                _result.RespondCode = new byte[] { 0x81,0X05 };
                return _result;
            }
            else if (macName == "A26" || macName == "A18" || macName == "HL_V4" || macName == "XY801")
            {
                // These four models send the same bytes as the final branch. The only difference
                // is that they await reply code 83 00 instead of 81 05.
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 },
                    new byte[] { 0X05 });
                _result.CanReply = ReplyEnum.YES;
                _result.RespondCode = new byte[] { 0x83, 0x00 };
                return _result;
            }
            else
            {
                // Any other model, including a null MacName, ends here.
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 },
                    new byte[] { 0X05 });
                _result.CanReply = ReplyEnum.YES;
                _result.RespondCode = new byte[] { 0x81, 0x05 };
                return _result;
            }
        }
    }
}
