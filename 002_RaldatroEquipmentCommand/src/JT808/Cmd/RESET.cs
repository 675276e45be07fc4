/*
 * Chooses a restart command by the MacName extension, checking model groups in order and returning
 * from the first match. Text-command models get a GBK string ("reboot" or "<RES=0,>") behind a
 * prefix byte under 0x83 0x00. The rest get binary messages under 0x81 0x55 or 0x81 0x05. Models
 * sharing the same bytes can still differ in whether a reply is awaited and which code it carries.
 */
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设备复位
    /// </summary>
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            if (macName == "DW25E" || macName == "DW25F") //Dw25e系列
            {
                var data = Encoding.GetEncoding("GBK").GetBytes("reboot").ToList();
                data.Insert(0, 0x01);
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }
            else if (macName == "D8" || macName == "D5"
                || macName == "SK1" || macName == "W2"
                || macName == "T1")
            {
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x55 });
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }
            else if (macName == "GT86")//疫苗冷库温度记录仪 
            {
                // Same bytes as the D8 group, but this model is marked to reply, and its reply is
                // matched against 0x81 0x05.
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x55 });
                cmd.CanReply = ReplyEnum.YES;
                cmd.RespondCode = new byte[] { 0x81, 0x05 };

                return cmd;
            }
            else if (parameters.GetExtend("MacName") == "X7") //X7 JT/T808协议 
            {
                byte cmd = 0x00;
                var data = Encoding.GetEncoding("GBK").GetBytes("<RES=0,>").ToList();
                // The prefix here is 0x00, not the 0x01 used for the DW25 text, and no reply
                // fields are set.
                data.Insert(0, cmd);

                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);

                return result;
            }
            else if (macName == "BD01" || macName == "BD02" ||
                macName == "BD02_BMS" || macName == "BM06-BMS" ||macName== "FD" || macName== "CF_BMS")//BMS监测终端-新协议    
            {
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x81 });
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }
            else if (macName == "D688" || macName == "D806"
                || macName == "D658" || macName == "D660" ||macName== "A18" || macName== "A26"
                || macName == "ZH-CH" || macName == "ZH-T1" || macName == "X1-4G"
                 || macName == "X2-4G" || macName == "X3-4G" || macName == "P3"
                || macName == "4G-P8" || macName == "TK61-4G" || macName == "TK62-4G") 
            {

                // Sends the same 0x04 body as the final else; the difference is that these models
                // are expected to reply with 0x83 0x00.
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x04 });
                cmd.CanReply = ReplyEnum.YES;
                cmd.RespondCode = new byte[] { 0x83, 0x00 };

                return cmd;
            }
            else
            {
                // Any name not listed above sends 0x04 under 0x81 0x05 with no reply awaited.
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x04 });
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }
        }
    }
}
