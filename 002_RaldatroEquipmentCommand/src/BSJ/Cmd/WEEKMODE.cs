/*
 * Builds a weekly schedule command from comma-separated data whose first field is one character
 * and whose last field is an HH:MM time. The first field, the joined middle fields and the time
 * without its colon go into a template chosen by MacName, framed with 0x3A. M7 expects no reply;
 * the other models expect the ten-byte respondCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class WEEKMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = parameters.Param.Data;
            string[] d = data.Split(',');
            // Starting at index 1 and dropping the last 6 characters removes the one-character
            // first field and the ",HH:MM" tail. For example, "1,1,2,3,4,5,08:00" gives p =
            // "12345", o = "0800" and d[0] = "1". A first field or time of another width shifts
            // this cut.
            string p = data.Substring(1, data.Length - 6).Replace(",", "");
            string o = d[d.Length - 1].Replace(":", "");

            List<byte> respondCode = new List<byte>();
            //数据应答
            respondCode.AddRange(new byte[] { 0x44, 0x45, 0x53, 0x4E, 0x01 });
            respondCode.Add(0x04);
            respondCode.Add(0x01);
            respondCode.Add(0x80);
            respondCode.Add(0x01);
            respondCode.Add(0x85);

            string macName = parameters.GetExtend("MacName");

            if (macName == "GW01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*W:{0},{1},{2}*D:000>", d[0], p, o));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "DW4G01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*W:{0},{1},{2}>", d[0], p, o));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "M7")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("YG,WK:{0},{1},{2}#", d[0], p, o));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else
            {
                // The default template also fixes D to 000 and R to 1400; the GW01 template fixes
                // only D to 000.
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPBSJ*P:BSJGPS*D:000*W:{0},{1},{2}*R:1400>", d[0], p, o));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
        }
    }
}
