/*
 * Builds the alarm-clock command for a terminal and picks the payload format from the MacName
 * extend value. GT300, SH-10 and DW25E/DW25F get a GBK text command with a 0x01 byte in front. Any
 * other model gets a binary block of hour and minute bytes. Every branch passes its payload to
 * Assembles.Assemble with the Macid and a two-byte code. Only GT300 sets RespondCode, and CanReply
 * differs between branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class ALARMCLOCK : CreateCommandAbstract
    {
        /// <summary>
        /// 多个闹钟自动排序 
        /// GT300都是24小时制度 
        /// SH-10是17：10格式的 
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            string cs = null;
            if (macName == "GT300")
            {
                // Colons are stripped before splitting, so "8:00,21:30," yields "800", "2130" and
                // an empty entry. The empty entry is dropped and the rest are padded to four
                // digits, giving "AL*0800*2130#".
                var alarmTimes = parameters.Param.Data.Replace(":", "").Split(',');
                var alarmTimeList = new List<string>();
                alarmTimes.ToList().ForEach(s =>
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        alarmTimeList.Add(s.PadLeft(4, '0'));
                    }

                });
                alarmTimes = alarmTimeList.ToArray();
                // Only counts from one to four are formatted, and each count picks a template with
                // that many '*'-separated fields.
                if (alarmTimes.Length == 1)
                {
                    cs = string.Format("AL*{0}#", alarmTimes[0]);
                }
                if (alarmTimes.Length == 2)
                {
                    cs = string.Format("AL*{0}*{1}#", alarmTimes[0], alarmTimes[1]);
                }
                if (alarmTimes.Length == 3)
                {
                    cs = string.Format("AL*{0}*{1}*{2}#", alarmTimes[0], alarmTimes[1], alarmTimes[2]);
                }
                if (alarmTimes.Length == 4)
                {
                    cs = string.Format("AL*{0}*{1}*{2}*{3}#", alarmTimes[0], alarmTimes[1], alarmTimes[2], alarmTimes[3]);
                }
                var commandBytes = Encoding.GetEncoding("GBK").GetBytes(cs).ToList();
                // A 0x01 byte goes ahead of the GBK text before framing.
                commandBytes.Insert(0, 0x01);
                var cmd = new CmdResultData();
                // The same two bytes serve as the message code and as RespondCode, and CanReply is
                // YES for this model.
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
                cmd.RespondCode = new byte[] { 0x83, 0x00 };
                cmd.CanReply = ReplyEnum.YES;
                return cmd;
            }
            else if (macName == "SH-10")
            {
                // Unlike GT300, SH-10 times keep their colons and are not padded, so "17:10,6:05"
                // becomes "<SPBSJ*P:BSJGPS*R:17:10,6:05>".
                var alarmTimes = parameters.Param.Data.Split(',');
                var alarmTimeList = new List<string>();
                alarmTimes.ToList().ForEach(s =>
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        alarmTimeList.Add(s);
                    }

                });
                alarmTimes = alarmTimeList.ToArray();

                if (alarmTimes.Length == 1)
                {
                    cs = string.Format("<SPBSJ*P:BSJGPS*R:{0}>", alarmTimes[0]);
                }
                if (alarmTimes.Length == 2)
                {
                    cs = string.Format("<SPBSJ*P:BSJGPS*R:{0},{1}>", alarmTimes[0], alarmTimes[1]);
                }
                if (alarmTimes.Length == 3)
                {
                    cs = string.Format("<SPBSJ*P:BSJGPS*R:{0},{1},{2}>", alarmTimes[0], alarmTimes[1], alarmTimes[2]);
                }
                if (alarmTimes.Length == 4)
                {
                    cs = string.Format("<SPBSJ*P:BSJGPS*R:{0},{1},{2},{3}>", alarmTimes[0], alarmTimes[1], alarmTimes[2], alarmTimes[3]);
                }
                var commandBytes = Encoding.GetEncoding("GBK").GetBytes(cs).ToList();
                commandBytes.Insert(0, 0x01);
                var result = new CmdResultData();
                result.CanReply = ReplyEnum.YES;
                // This branch frames with bytes 0x81 0x03 and leaves RespondCode unset.
                result.Data=Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, commandBytes);
                return result;
            }
            else if(macName=="DW25E"||macName=="DW25F")
            {
                // Empty entries become "0000" instead of being dropped, so slot positions are
                // kept. "7:30,,18:00" becomes "0730;0000;1800" and the text
                // "<*P:0000*MT:0*ST:0*R:0730;0000;1800;>". There is no count limit in this branch.
                var alarmTimes = parameters.Param.Data.Split(',');
                for (int i = 0; i < alarmTimes.Length; i++)
                {
                    if (alarmTimes[i]=="")
                    {
                        alarmTimes[i] = "0000";
                    }
                    else
                    {
                        alarmTimes[i] = alarmTimes[i].Replace(":", "").PadLeft(4, '0') ;
                    }
                }
                var time = string.Join(";", alarmTimes);
                var commandBytes= Encoding.GetEncoding("GBK").GetBytes(string.Format("<*P:0000*MT:0*ST:0*R:{0};>", time)).ToList();
                commandBytes.Insert(0, 0x01);
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
                // This model is marked as not replying and gets no RespondCode.
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }
            else
            {
                var sata = parameters.Param.Data;
                // Up to three trailing commas are cut here. Any left over become empty entries,
                // which RemoveEmptyEntries drops.
                if (sata[sata.Length-1]==',')
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (sata[sata.Length-1]==',')
                        {
                            sata = sata.Substring(0, sata.Length - 1);
                        }
                    }
                }
                var p = sata.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var cache = new List<byte>();
                // The block starts with 0x01. Each "H:M" entry then adds its hour and minute as
                // decimal-parsed bytes, which Convert.ToByte limits to 0–255, so "7:30,21:05"
                // gives 01 07 1E 15 05.
                cache.Add((byte)1);
                for (int i = 0; i < p.Count(); i++)
                {
                    string[] parts = p[i].Split(':');
                    cache.Add(Convert.ToByte(parts[0]));
                    cache.Add(Convert.ToByte(parts[1]));
                }

                var bytes = new List<byte>(new byte[] { 0xE6, 0x80, 0x20 });
                // The big-endian two-byte length counts the block plus the four bytes that follow
                // it (01 02 1C and the count byte). Addition binds tighter than >> and &. For the
                // five-byte block above this gives 00 09, then 01 02 1C 05, then the block.
                bytes.Add((byte)(cache.Count() + 4 >> 8));
                bytes.Add((byte)(cache.Count() + 4 & 0xff));
                bytes.AddRange(new byte[] { 0x01, 0x02, 0x1C });
                bytes.Add(Convert.ToByte(cache.Count()));
                bytes.AddRange(cache);
                CmdResultData cmd = new CmdResultData();
                // Framed with 0x89 0x00, and CanReply and RespondCode are left at their defaults.
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x89, 0x00 }, bytes);
                return cmd;
            }
        }
    }
}
