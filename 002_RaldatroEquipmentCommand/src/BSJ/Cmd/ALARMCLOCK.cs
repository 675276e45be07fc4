/*
 * Builds an alarm-time command for a BSJ device. Times in the parameter data are normalised to
 * four-digit HHMM entries and placed in a text template chosen by the MacName extension.
 * Assembles.Assemble then wraps the text in a 0x3A frame. M7 devices get no reply expectation and
 * a one-byte respond code; every other model expects a reply matching the ten-byte respondCode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class ALARMCLOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> respondCode = new List<byte>();
            //数据应答
            respondCode.AddRange(new byte[] { 0x44, 0x45, 0x53, 0x4E, 0x01 });
            respondCode.Add(0x04);
            respondCode.Add(0x01);
            respondCode.Add(0x80);
            respondCode.Add(0x01);
            respondCode.Add(0x85);

            //6-8-1,6-8-3,6-8-5,6-8-2
            //<SPBSJ*P:BSJGPS*D:000*R:0600*W:0800,1## 
            string data = parameters.Param.Data.Replace(":", "");

            // The colons were removed first, so "6:30,23:00,1" splits into "630", "2300" and "1".
            string[] d = data.Split(',');
            List<string> t1 = new List<string>();
            //2300-1,1030-1
            foreach (string item in d)
            {
                string s = item;
                // Three-digit times gain a leading zero and only four-character entries are kept;
                // in the example "630" becomes "0630", "2300" stays and "1" is dropped, giving t =
                // "0630,2300".
                if (s.Length == 3)
                    s = "0" + item;
                if (s.Length == 4)
                    t1.Add(s);
            }
            string t = string.Join(",", t1.ToArray());
            string macName = parameters.GetExtend("MacName");

            // Any MacName other than GW01, DW4G01 or M7, including a missing one, falls through to
            // the BSJGPS template in the last branch.
            if (macName == "GW01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*R:{0}*W:0*D:000>", t));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "DW4G01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*R:{0}>", t));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "M7")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("YG,ALM:{0}#", t));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPBSJ*P:BSJGPS*R:{0}*W:0*D:000>", t));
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
