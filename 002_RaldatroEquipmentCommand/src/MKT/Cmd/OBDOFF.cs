/*
 * Builds the command that switches power to the OBD port and expects a reply under respond code
 * 0x07. Its payload is a mode byte of 1 and a state byte, sent under the four-byte code 0x30 0x0A
 * 0x00 0x02.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 设置OBD口通信模式
    /// </summary>
    class OBDOFF : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            List<byte> datas = new List<byte>();
            datas.Add(1);//OBD口的工作模式
            // Only the exact string "00" gives 0; anything else, including "0" or an empty string,
            // gives 1.
            if (parameters.Param.Data == "00")
            {
                datas.Add(0);//打开OBD口的电源
            }
            else
            {
                datas.Add(1);//关闭OBD口的电源
            }
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x07 };
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x30, 0x0A, 0x00, 0x02 }, datas.ToArray());
            return re;
        }
    }
}
