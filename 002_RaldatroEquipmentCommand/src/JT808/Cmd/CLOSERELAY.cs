/*
 * Builds a relay-off command frame for the device in parameters.Macid, picking the message ID and
 * payload by the MacName extension. Some models return early with their own message ID and
 * payload. The rest only fill listparam, which is sent under 0x8105 at the end.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 关闭继电器
    /// </summary>
    class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> listparam = new List<byte>();
            // Matching is exact and case-sensitive; an unlisted or null name goes to the default
            // case.
            switch (parameters.GetExtend("MacName"))
            {
                case "T1":
                case "A9":
                case "GT86":
                    {
                        List<byte> tempData = new List<byte>();
                        // As SAFEON and SAFEOFF send for A9: 01 01, a 4-byte parameter ID, a length
                        // of 4, then a value of four zero bytes.
                        tempData.Add(0x01);
                        tempData.Add(0x01);
                        tempData.AddRange( new byte[] { 0x00,0x00,0xF1,0x09});
                        tempData.Add(0x04);
                        // The four zero bytes form the value, so the payload is 11 bytes: 2 + 4 +
                        // 1 + 4.
                        tempData.AddRange(new byte[4]); 
                        CmdResultData _result = new CmdResultData();
                        _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, tempData);
                        return _result;
                    }
                case "XY109":
                case "XY301":
                    {
                        List<byte> tempData = Encoding.ASCII.GetBytes("CLOSEOIL,1#").ToList();
                        // The 0x01 prefix goes before the 11 ASCII bytes of the text, so the
                        // payload is 12 bytes.
                        tempData.Insert(0, 0X01);
                        CmdResultData _result = new CmdResultData();
                        _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, tempData);
                        _result.CanReply = ReplyEnum.NO;
                        return _result;
                    }
                case "XC06A":
                    {//关闭继电器
                        CmdResultData _result = new CmdResultData();
                        _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x80 },
                            new byte[] { 0x01 });
                        return _result;
                    }
                // From here on, each case only adds to listparam and breaks out to the shared
                // 0x8105 send below.
                case "MT02S":
                    listparam.Add(0xF0);
                    break;
                case "BM101":
                    listparam.Add(0x66);
                    break;
                case "HL_V4":
                    listparam.Add(0x90);
                    listparam.Add(0x01);
                    // The HL_V4 payload is 12 bytes: 0x90, 0x01, then ten zero bytes.
                    listparam.AddRange(new byte[10]);
                    break;
                default:
                    listparam.Add(0x64);
                    break;
            }
            // Unlike the XY109 and XY301 path, this shared path leaves CanReply at its default.
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, listparam.ToArray());

            return result;
        }
    }
}
