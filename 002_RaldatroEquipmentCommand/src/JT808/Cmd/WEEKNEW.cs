/*
 * Builds message 0x8110 with no reply expected. Its body holds today's weekday, a fixed header, an
 * interval byte, the number of time entries, and the times as ASCII text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 运动分时打卡指令
    /// </summary>
    class WEEKNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> p = new List<byte>();
            DayOfWeek dayOfWeek = DateTime.Now.DayOfWeek;
            // DayOfWeek casts to Sunday=0 through Saturday=6. It is taken from the local clock
            // when the command is built.
            p.AddRange(new byte[] { (byte)dayOfWeek, 0x00, 0x00, 0x01 });       //设置日期周几和版本号
            var s = parameters.Param.Data.Split(',');
            int count = 0;
            string date = "";
            // Every non-empty field after the first is counted and left-padded to five characters,
            // so "9:00" becomes "09:00" before being appended.
            for (int i = 1; i < s.Length; i++)
            {
                if (s[i] != "")
                {
                    s[i].Split(':');
                    date+=s[i].PadLeft(5,'0');
                    count++;
                }
            }
            // The first field is the interval, a decimal value in 0–255. For example,
            // "30,8:00,,17:30" gives 1E 02 and then ASCII "08:0017:30", a 16-byte body.
            p.Add(Convert.ToByte(s[0]));        //运动回传间隔
            p.Add((byte)count);                 //回传次数
            p.AddRange(System.Text.Encoding.ASCII.GetBytes(date));                       //回传日期
            CmdResultData gs = new CmdResultData();
            gs.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x10 }, p.ToArray());
            gs.CanReply = ReplyEnum.NO;
            return gs;
        }
    }
}
