using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// 修改中心IP
    /// 0x00 0x00 0x2c 0x02 0x00 0x21 [IP length]  [IP content] [Port length] [Port content] [Backup Port length] [Backup Port content]
    /// [Backup IP length] [Backup IP content] [Full IP length]  [Full IP content] 
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.GetParams();
            // Both parameters must be non-empty or this throws; at least two entries are needed.
            if (String.IsNullOrEmpty(param[0]) || String.IsNullOrEmpty(param[1]))
                throw new Exception("Error Params");
            var str = "US839P Branch: 8955.W17.31$2021-01-28_15:28:49$2021-01-28_15:28:49$0$0$0$0$8$9$10$0$1505$" + param[0] + "$$" + param[1] + "$30000$1$1$1$1$5400$0$1$0$0$1$1$1$1$0$0$cmnet$$$0$";
            List<byte> byteList = new List<byte>();

            // Function 0x01 with "INFO" content, unlike the 0xb3 "CCC" commands.
            byteList.Add(0x01);//CMD-RESPONSE(L/M)-Function ID,CMD_BROADCAST
            byteList.Add(0x00);//VERSION
            byteList.Add(0x03);//LENGTH
            byteList.Add(0x01);//
            byteList.Add(0x00);//FINAL PACKET FLAG
            byteList.Add(0x04);//CONTENT LENGTH
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes("INFO"));//CONTENT
            byteList.Add(0x00);//DATA CODING SCHEME
            // This is a single length byte, so str must stay under 256 ASCII characters or the
            // length wraps.
            byteList.Add((byte)str.Length);//
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes(str));

            byte[] decontent = Assembles.Assemble(parameters.Macid, byteList);
            return new CmdResultData
            {
                CanReply = Data.ReplyEnum.NO,
                Data = decontent
            };
        }
    }
}
