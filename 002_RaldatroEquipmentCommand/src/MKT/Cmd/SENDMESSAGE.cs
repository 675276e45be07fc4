/*
 * Builds a custom message under code 0x50 0x01 and expects a reply under 0x50 0x81. The first
 * parameter is sent as one type byte and the second as the body.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 自定义发送信息
    /// </summary>
    class SENDMESSAGE: CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            string[] para = parameters.Param.GetParams();
            List<byte> datas = new List<byte>();
            datas.Add(byte.Parse(para[0]));
            // Type "3" parses to the same byte as "03" but fails this string check, so it takes
            // the hex path.
            if (para[0] == "03")
            {
                datas.AddRange(Encoding.ASCII.GetBytes(para[1]));
            }
            else
            {
                // Every "0x" and every space is removed first, so "0x1A 2B" becomes "1A2B".
                byte[] data = AscStr.HexToBinary(para[1].Replace("0x", "").Replace(" ", ""), true);
                datas.AddRange(data);
            }
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x50, 0x81 };
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x50, 0x01 }, datas.ToArray());
            return re;
        }
    }
}
