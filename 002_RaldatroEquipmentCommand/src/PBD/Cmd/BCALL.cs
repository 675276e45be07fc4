/*
 * Builds the PBD command frames in the form S168#macid#0000#length#body$, where length is the
 * body's character count in four hex digits. Classes whose body takes input pass the command code,
 * parameters.Param.Data and the device id to Assembles.Assemble, which computes the length.
 * Classes with a fixed body write the whole frame directly, with the length already filled in.
 * Most set RespondCode to a RET, text. FACTORY, FIND, RESET and SHOUTDOWN instead set CanReply to
 * NO with no RespondCode. SOSADD and TIMEONOFF reshape their input before assembly, and
 * PROTECTTAPE inherits everything from TAPE.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.PBD;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.PBD.Cmd
{
    class BCALL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // 0005 is the character count of BCALL in hex, so any change to the body text must
            // also change this field.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0005#BCALL$", parameters.Macid)),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,BCALL")
            };
        }
    }

    class BIKEALARMSWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The parameter text goes in unchanged after ALARMSET, and Assemble derives the length
            // from it.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("ALARMSET", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,ALARMSET")
            };
        }
    }

    class BLUE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("BLUE", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,BLUE")
            };
        }
    }

    class BOOTTIMESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Colons become commas before assembly, so 07:30 is sent as LPD,07,30 with length
            // 3+1+5 = 9, written 0009. The reply is matched on RET,CENTER, which CENTER and
            // SHUTDOWNTTIMESET also use.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("LPD", parameters.Param.Data.Replace(':', ','), parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,CENTER")
            };
        }
    }

    class CALLTHEROLL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // 0004 is the length of JUST. This frame sets CanReply to NO and still carries
            // RET,JUST as its RespondCode.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0004#JUST$", parameters.Macid)),
                CanReply = ReplyEnum.NO,
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,JUST")
            };
        }
    }

    class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("CENTER", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,CENTER")
            };
        }
    }

    class ENCLOSURETYPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The frame goes out under the ALERT code, so the expected reply is RET,ALERT rather
            // than one named after the class.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("ALERT", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,ALERT")
            };
        }
    }

    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // 0007 is the length of FACTORY, and no reply is expected.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0007#FACTORY$", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }

    class FIND : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The body is FINDME, which is six characters, hence 0006.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0006#FINDME$", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }

    class GPHONE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // TELALARM builds exactly the same frame and reply code.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("GPHONE", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,GPHONE")
            };
        }
    }

    class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The fixed body PARAM is five characters, hence 0005. This command takes no input.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0005#PARAM$", parameters.Macid)),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,PARAM")
            };
        }
    }

    class PHONETAPNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends the BCALL code followed by a comma and data, while the BCALL class sends the
            // bare BCALL body; both expect RET,BCALL.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("BCALL", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,BCALL")
            };
        }
    }

    class POWERSAVINGMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("SAVE", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,SAVE")
            };
        }
    }

    /// <summary>
    /// Inherits TAPE without changes, so it sends the same TAPE frame and expects RET,TAPE; only
    /// the key it is registered under differs.
    /// </summary>
    class PROTECTTAPE : TAPE
    {
    }

    class REMOTECONTROL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The parameter is sent unchanged under the MOTO code.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("MOTO", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,MOTO")
            };
        }
    }

    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // REBOOT is six characters, giving 0006, and no reply is expected.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0006#REBOOT$", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class SAFEOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The body ALARMMODE,0 is 11 characters, written here as 000B. SAFEON differs only in
            // its final digit.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#000B#ALARMMODE,0$", parameters.Macid)),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,ALARMMODE")
            };
        }
    }
    class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#000B#ALARMMODE,1$", parameters.Macid)),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,ALARMMODE")
            };
        }
    }

    class SETSENSITIVITY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("GSENSOR", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,GSENSOR")
            };
        }
    }

    class SHOUTDOWN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // POWERDN is seven characters, hence 0007, and no reply is expected.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("S168#{0}#0000#0007#POWERDN$", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }

    class SHUTDOWNTTIMESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Uses the same colon-to-comma rewrite as BOOTTIMESET under DNDST: 22:00 becomes
            // DNDST,22,00, length 11. Convert.ToString writes lowercase hex digits, so the length
            // field is 000b.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("DNDST", parameters.Param.Data.Replace(':', ','), parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,CENTER")
            };
        }
    }

    class SOSADD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            int num = 0;
            string str1 = "";
            string txtCode = parameters.Param.Data;
            string[] strArray = txtCode.Split(',');

            foreach (string str2 in strArray)
            {
                // Entries shorter than 11 characters are dropped without being counted.
                if (str2.Length < 11)
                    continue;

                ++num;
                str1 = str1 + "," + str2;
            }

            // The count comes first, followed by each kept entry with its leading comma:
            // "12345678901,99,10987654321" gives 2,12345678901,10987654321. Empty input splits
            // into one empty entry that is dropped, which leaves just 0.
            txtCode = string.Format("{0}{1}", num, str1);

            return new CmdResultData()
            {
                Data = Assembles.Assemble("SOS", txtCode, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,SOS")
            };
        }
    }

    class TAPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Calls its own Assemble instead of Assembles.Assemble, and both produce the same
            // frame.
            return new CmdResultData()
            {
                Data = Assemble("TAPE", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,TAPE")
            };
        }

        /// <summary>
        /// Uses the same length rule and frame layout as Assembles.Assemble; the two must change
        /// together if the frame format changes.
        /// </summary>
        public static byte[] Assemble(string cmdCode, string sendData, string macid)
        {
            int len = cmdCode.Length + 1 + sendData.Length;
            string reqstr = string.Format("S168#{0}#0000#{1}#{2},{3}$", macid, System.Convert.ToString(len, 16).PadLeft(4, '0'), cmdCode, sendData);
            return System.Text.Encoding.ASCII.GetBytes(reqstr);
        }
    }

    class TELALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters) 
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("GPHONE", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,GPHONE")
            };
        }
    }

    class TIMEONOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Expects at least three comma fields, with the last two as H:M pairs. Fewer fields,
            // or a pair with no colon, throws IndexOutOfRangeException.
            string[] strArray1 = parameters.Param.Data.Split(',');
            string txtCode = "";
            string[] strArray2 = strArray1[1].Split(':');
            string[] strArray3 = strArray1[2].Split(':');
            // The third field's hour and minute are written before the second field's, each padded
            // to two digits: "1,7:5,22:30" gives 1,22,30,07,05.
            txtCode = (strArray1[0] + "," + strArray3[0].PadLeft(2, '0') + "," + strArray3[1].PadLeft(2, '0') + "," + strArray2[0].PadLeft(2, '0') + "," + strArray2[1].PadLeft(2, '0'));

            return new CmdResultData()
            {
                Data = Assembles.Assemble("APOF", txtCode, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,APOF")
            };
        }
    }

    class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("UP", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,UP")
            };
        }
    }

    class URGENT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("URGENT", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,URGENT")
            };
        }
    }

    class VIBR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("VIBR", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,VIBR")
            };
        }
    }

    class WHITEOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // As with URGENT and VIBR, the command code matches the class name and the parameter
            // passes through unchanged.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("WHITEOFF", parameters.Param.Data, parameters.Macid),
                RespondCode = System.Text.Encoding.ASCII.GetBytes("RET,WHITEOFF")
            };
        }
    }

}
