/*
 * Builds a command that sends a server address and port to a BSJ device. The parameter data is
 * "ip,port"; each dotted part of the address is zero-padded to three digits. The pair is then
 * written into a text template picked by MacName and framed with command 0x3A. GW01, DW4G01 and
 * the default case share one SPGM template and expect a reply; M7 uses its own YG text and expects
 * none.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class CHANGEIP : CreateCommandAbstract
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

            // The data must contain a comma, otherwise reading pps[1] below throws
            // IndexOutOfRangeException; the port text is passed through unchanged.
            string[] pps = parameters.Param.Data.Split(',');

            List<string> l = new List<string>();
            string[] str = pps[0].Split('.');

            foreach (string s in str)
            {
                string s1 = s.PadLeft(3, '0');
                l.Add(s1);
            }


            string s_ip = string.Join(".", l.ToArray());
            string macName = parameters.GetExtend("MacName");

            if (macName == "GW01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*U:{0}:{1}>", s_ip, pps[1]));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "DW4G01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*U:{0}:{1}>", s_ip, pps[1]));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "M7")
            {
                // The M7 text puts a literal 0 before the address and separates address and port
                // with commas rather than a colon.
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("YG,IP:0,{0},{1}#", s_ip, pps[1]));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else  //BSJ-4G-DW01
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*U:{0}:{1}>", s_ip, pps[1]));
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
