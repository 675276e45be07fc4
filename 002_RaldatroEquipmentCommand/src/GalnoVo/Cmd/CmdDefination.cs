/*
 * Builds outgoing device commands for the GalnoVo protocol by turning each request's ParamData
 * into a text body of the form "NAME,args#" and framing it with Assembles.Assemble into a
 * CmdResultData. Some builders also set a RespondCode, a CanReply flag or ExtData. Parameters come
 * from parameters.Param, either read whole as Data or split with GetParams. Several builders read
 * the "MacName" extension and choose the command text or the framing overload per device model.
 * The builders share no state, so each Create call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    internal class VIBRATION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param is rejected before GetParams runs, and an empty list is rejected next,
            // so the switch below only ever sees one or more values.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            string[] param = parameters.Param.GetParams();
            if (param.Count()==0) throw new ArgumentNullException("parametes.Data has no length");
            string cmd = "";
            // One value is sent as is, so "1" gives "VIBRATION,1#". Two values are written in
            // reverse order, so ["3","20"] gives "VIBRATION,20,3#". With three or more values no
            // case matches, and cmd stays the empty string handed to Assemble.
            switch (param.Count())
            {
                case 1:
                    cmd = string.Format("VIBRATION,{0}#", param[0]);
                    break;
                case 2:
                    // A leading "0" yields the off form; otherwise the two-value form is built.
                    if (param[0] == "0")
                    {
                        cmd = string.Format("VIBRATION,0#");
                    }
                    else
                        cmd = string.Format("VIBRATION,{1},{0}#", param[0], param[1]); 
                    break;
            }
            return new CmdResultData { Data = Assembles.Assemble(cmd) };
        }
    }
    internal class TIMER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;
            // Only two-character values from 10 to 60 pass. A value whose length is not 2 is
            // rejected without parsing, "05" fails the >= 10 test and "75" fails the > 60 test. A
            // two-character value that is not a number makes int.Parse throw FormatException
            // rather than ArgumentNullException.
            if (!(param.Length == 2 && int.Parse(param) >= 10) || int.Parse(param) > 60) throw new ArgumentNullException("parameters.Data 应为 10~60秒");
            return new CmdResultData { Data = Assembles.Assemble(string.Format("TIMER,{0}#", param)) };
        }
    }
    internal class URL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The body takes no parameters; the result carries response code 0x15 but does not set
            // CanReply.
            return new CmdResultData() { Data = Assembles.Assemble("URL#"), RespondCode = new byte[] { 0x15 } };
        }
    }
    /// <summary>
    /// SOS号码添加6.9
    /// </summary>
    internal class SOSADD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The model name picks the framing below; any name outside the five listed, including
            // null, takes the plain Assemble branch.
            string macName = parameters.GetExtend("MacName");
            
            string[] segments = parameters.Param.GetParams();

            List<string> list = new List<string>();
            int segCount = segments.Length;
            // Pads the values to exactly four entries with empty strings, so segs[0] to segs[2]
            // can be indexed even when fewer values arrive; ["123"] yields "SOS,A,123,,#". Values
            // past the third never reach the body.
            for (int i = 0; i < 4; i++)
            {
                if (i < segCount)
                {
                    list.Add(segments[i]);
                }
                else
                {
                    list.Add("");
                }
            }
            var segs = list.ToArray();

            // For these models the ASCII body goes through the Assemble overload taking 128 and 1.
            // The result asks for a reply with code 0x15 and marks IsRepeat as "1" in ExtData.
            if (macName=="G410" || macName=="X9a" || macName=="X9b"||macName == "X9c" || macName == "X9d")
            {
                var ext = new Dictionary<string, string>();
                ext["IsRepeat"] = "1";
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(string.Format("SOS,A,{0},{1},{2}#", segs[0], segs[1], segs[2])), 1),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES,
                    ExtData = ext
                };
            }
            else
            {
                // Other models get the single-string Assemble form with no response code or reply
                // flag.
                return new CmdResultData() { Data = Assembles.Assemble(string.Format("SOS,A,{0},{1},{2}#", segs[0], segs[1], segs[2])) };
            }
        }
    }
    internal class SOSDEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            string[] segments = parameters.Param.GetParams();
            int segCount = segments.Length;
            string cmd = "";
            // One to three numbers are deleted in a single command, so ["a","b"] gives
            // "SOS,D,a,b#". Any other count leaves cmd empty, because unlike SOSADD no padding or
            // trimming to three is done.
            switch (segCount)
            {
                case 1:
                    cmd = string.Format("SOS,D,{0}#", segments[0]);
                    break;
                case 2:
                    cmd = string.Format("SOS,D,{0},{1}#", segments[0], segments[1]);
                    break;
                case 3:
                    cmd = string.Format("SOS,D,{0},{1},{2}#", segments[0], segments[1], segments[2]);
                    break;
            }

            // Same model list and framing split as SOSADD, applied to whichever body the switch
            // produced.
            if (macName == "G410" || macName == "X9a" || macName == "X9b" || macName == "X9c" || macName == "X9d")
            {
                var ext = new Dictionary<string, string>();
                ext["IsRepeat"] = "1";
                return new CmdResultData() { Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(cmd),1),RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES, ExtData = ext };
            }
            else
            {
                return new CmdResultData() { Data = Assembles.Assemble(cmd) };
            }
        }
    }
    /// <summary>
    /// 取消中心号
    /// </summary>
    internal class CENTERDEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Deletion takes no parameter; the command text is fixed.
            return new CmdResultData() { Data = Assembles.Assemble("CENTER,D#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
        }
    }
    /// <summary>
    /// 添加中心号
    /// </summary>
    internal class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            StringData param = parameters.Param;
            // Param.Data is inserted verbatim as the number to add, with no validation.
            return new CmdResultData() { Data = Assembles.Assemble(string.Format("CENTER,A,{0}#", param.Data)), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
        }
    }


    internal class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            // Models fall into four groups. KM06 uses POWER,OFF. The EV25 group and the GT06D
            // group both send RELAY,1 and differ only in whether CanReply is set. Every other
            // model gets DYD,000000.
            if (macName == "KM06")
            {

                return new CmdResultData() { Data = Assembles.Assemble("POWER,OFF#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
            else if (macName == "EV25" || macName == "obd-os" || macName == "os-2" || macName == "G28" || macName == "G28-L"||macName=="F3")
            {
                return new CmdResultData() { Data = Assembles.Assemble("RELAY,1#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
            else if (macName == "GT06D" || macName == "Concox.A" || macName == "GT600A")
            {
                return new CmdResultData() { Data = Assembles.Assemble("RELAY,1#"), RespondCode = new byte[] { 0x15 } };
            }
            else
            {
                return new CmdResultData() { Data = Assembles.Assemble("DYD,000000#"), RespondCode = new byte[] { 0x15 } };
            }

        }
    }
    internal class GETHWSTATUS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData { Data = Assembles.Assemble("OBDDG#") };
        }
    }
    internal class GETSIM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = parameters.Param.Data;
            List<byte> param = new List<byte>();
            // The payload is raw bytes rather than a text command: "ADDRESS&&", then Macid in
            // square brackets encoded as big-endian UTF-16, then "&&", the SIM value in ASCII,
            // zero padding and "##".
            param.AddRange(Encoding.ASCII.GetBytes("ADDRESS&&"));
            param.AddRange(Encoding.BigEndianUnicode.GetBytes(string.Format("[{0}]", parameters.Macid)));
            param.AddRange(Encoding.ASCII.GetBytes("&&"));
            byte[] sim = Encoding.ASCII.GetBytes(data);
            param.AddRange(sim);

            // Pads the SIM field to 0x15 (21) bytes, so an 11-character value gets 10 zero bytes.
            // At 21 bytes or more, len is zero or negative, the loop does not run and the value is
            // not truncated.
            int len = 0x15 - sim.Length;
            for (int i = 0; i < len; i++)
            {
                param.Add(0x00);
            }
            param.AddRange(Encoding.ASCII.GetBytes("##"));
            // Uses the overload taking 0x17, the byte list and 0x01 instead of the single-string
            // form.
            return new CmdResultData { Data = Assembles.Assemble(0x17, param, 0x01) };
        }
    }
    internal class OBDSG : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData { Data = Assembles.Assemble("OBDSG#") };
        }
    }
    internal class OBDTIMING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Assembles an empty body regardless of parameters.
            return new CmdResultData { Data = Assembles.Assemble("") };
        }
    }
    internal class OPENRELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            // Follows the CLOSERELAY model grouping, with POWER,ON for KM06, RELAY,0 in place of
            // RELAY,1, and HFYD,000000 as the fallback.
            if (macName == "KM06")
            {

                return new CmdResultData() { Data = Assembles.Assemble("POWER,ON#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
            else if (macName == "EV25" || macName == "obd-os" || macName == "os-2" || macName == "G28" || macName == "G28-L" || macName == "F3")
            {
                return new CmdResultData() { Data = Assembles.Assemble("RELAY,0#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
            else if (macName == "GT06D" || macName == "Concox.A" || macName == "GT600A")
            {
                return new CmdResultData() { Data = Assembles.Assemble("RELAY,0#"), RespondCode = new byte[] { 0x15 } };
            }
            else
            {
                return new CmdResultData() { Data = Assembles.Assemble("HFYD,000000#"), RespondCode = new byte[] { 0x15 } };
            }
        }
    }
    internal class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            // Only G202 uses REBOOT; every other model, including a missing name, gets RESET.
            if (macName == "G202")
            {
                return new CmdResultData() { Data = Assembles.Assemble("REBOOT#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
            else
            {
                return new CmdResultData() { Data = Assembles.Assemble("RESET#"), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
            }
        }
    }
    internal class SETALARMCOOLTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Ignores parameters and sends the same HFYD,000000 body as the OPENRELAY fallback
            // branch, but without a response code.
            return new CmdResultData { Data = Assembles.Assemble("HFYD,000000#") };
        }
    }
    internal class STATUS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData() { Data = Assembles.Assemble("STATUS#"), RespondCode = new byte[] { 0x15 } };
        }
    }
    internal class VIBRATIONNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;
            // The exact value "5" turns the alarm off. Any other value, including an empty one, is
            // passed through as the ON argument, so "2" gives "SENALM,ON,2#".
            if (param == "5")
            {
                return new CmdResultData { Data = Assembles.Assemble("SENALM,OFF#") };
            }
            else
            {
                 return new CmdResultData { Data = Assembles.Assemble(string.Format("SENALM,ON,{0}#",param)) };
            }
        }
    }
    internal class VOC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            string cmdContent = "";

            // CT08 uses the LY command and expects no reply, while other models use RECON or
            // RECOFF with response code 0x33 and a reply. In both branches only the exact value
            // "1" selects the on form, so any other value sends the off form.
            if (macName == "CT08")
            {
                if (parameters.Param.Data == "1")
                {
                    cmdContent = "LY,1#";
                }
                else
                {
                    cmdContent = "LY,0#";
                }
                return new CmdResultData() { Data = Assembles.Assemble(cmdContent), CanReply = ReplyEnum.NO };
            }
            else
            {
                if (parameters.Param.Data == "1")
                {
                    cmdContent = "RECON#";
                }
                else
                {
                    cmdContent = "RECOFF#";
                }
                return new CmdResultData() { Data = Assembles.Assemble(cmdContent), RespondCode = new byte[] { 0x33 }, CanReply = ReplyEnum.YES };
            }

        }
    }
    internal class WHERE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData() { Data = Assembles.Assemble("WHERE#"), RespondCode = new byte[] { 0x15 } };
        }
    }
    internal class WHITELIST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data is inserted verbatim as the whitelist entry.
            return new CmdResultData() { Data = Assembles.Assemble(string.Format("WN,A,{0}#", parameters.Param.Data)), RespondCode = new byte[] { 0x15 }, CanReply = ReplyEnum.YES };
        }
    }
    internal class WORKMODE_0_0 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Fixed mode command: parameters are ignored and no reply is expected.
            return new CmdResultData() { Data = Assembles.Assemble("WORKMODE,0,0,0#"), CanReply = ReplyEnum.NO };
        }
    }

    internal class WORKMODE_1_0 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Data must contain at least one ':' or param[1] throws IndexOutOfRangeException.
            // "08:30" gives "WORKMODE,1,08,30#", and anything after a second ':' is dropped.
            var param = parameters.Param.Data.Split(':');
            return new CmdResultData() { Data = Assembles.Assemble(string.Format("WORKMODE,1,{0},{1}#", param[0], param[1])), CanReply = ReplyEnum.NO };
        }
    }

    internal class WORKMODE_2_0 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data goes after "WORKMODE,2," as a single field.
            return new CmdResultData() { Data = Assembles.Assemble(string.Format("WORKMODE,2,{0}#", parameters.Param.Data)), CanReply = ReplyEnum.NO };
        }
    }
}
