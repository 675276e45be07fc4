using System;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class WEEKMODE:CreateCommandAbstract
    {
        /// <summary>
        /// 设置GSM模块的时间同步指令格式
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var s = parameters.Param.Data;
            // The text after the last comma is taken as the time, and each of its parts is
            // zero padded. "1,3,5,08:30" gives weeks "135" and he "0830".
            string weeks = s.Substring(0, Math.Max(0, s.LastIndexOf(','))).Replace(",", "");
            string he = "";
            foreach (var item in s.Split(',').Last().Split(':'))
            {
                he = he + item.PadLeft(2, '0');
            }
            var commandBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(string.Format("<SPBSJ*P:BSJGPS*7H:2,W,{0},{1}>", weeks, he)).ToList();
            commandBytes.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
