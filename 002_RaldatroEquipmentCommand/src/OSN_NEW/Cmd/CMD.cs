/*
 * Builds the ASCII byte commands for one device family, turning caller parameters into a
 * `CmdResultData` for each command class. Every class overrides `CreateCommandAbstract.Create`.
 * Each one puts the fixed text prefix "123456" and a command token in front of the caller's
 * `Param.Data`, if it uses it. The classes share no state, and each call depends only on its
 * `ParamData`. Most results set `CanReply` to NO. `GETVERSION` always expects reply code 136.
 * `DEEP_SLEEP_SET`, `FALL_ALARM_SET` and `LISTEN_SET` expect reply code 102 only when the
 * "MacName" extend is "P20".
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Globalization;
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class AGPS_SET : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // The parameter text is inserted unchecked and unchanged. For example, "1" yields
            // "123456AGPS1". A null value formats as empty, and any non-ASCII character becomes
            // '?' in the ASCII bytes.
            var str = parameters.Param.Data;
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456AGPS{0}", str)),
                CanReply = ReplyEnum.NO

            };
        }
    }
    /// <summary>
    /// Ignores its parameters and always sends the same fixed token.
    /// </summary>
    class CALLTHEROLLY : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes("123456LOC"),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class CHANGEIP : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // `Param.Data` is appended directly after "Z1", so the caller must supply the whole
            // field text the device expects.
            var str = parameters.Param.Data;
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456Z1{0}", str)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    /// <summary>
    /// Sends "J0" with no value, which is the counterpart of the "J1,nnn" form that `MAXSPEED`
    /// builds.
    /// </summary>
    class CLOSE_MAXSPEED : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes("123456J0"),
                CanReply = ReplyEnum.NO
            };
        }
    }
    /// <summary>
    /// 深度睡眠启动
    /// </summary>
    class DEEP_SLEEP_SET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The bytes sent are identical in both branches, and only the reply expectation
            // differs.
            var param = parameters.Param.Data;
            string extendMacName = parameters.GetExtend("MacName");
            // This is an ordinal, case-sensitive match. Any other MacName value takes the no-reply
            // path.
            if (extendMacName == "P20") {
                return new CmdResultData()
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456DS{0}", param)),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 102 },
                };
            }
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456DS{0}", param)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class FALL_ALARM_SET : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;
            // Same pattern as `DEEP_SLEEP_SET`. "P20" only decides whether a reply with code 102
            // is awaited, not what is sent.
            string extendMacName = parameters.GetExtend("MacName");
            if (extendMacName == "P20")
            {
                return new CmdResultData()
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456F{0}", param)),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 102 },
                };
            }            
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456F{0}", param)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class GETVERSION : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            // This is the only command in this group that always waits for a reply, matched by
            // code 136, whatever the MacName is.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("123456V"),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 136 }
            };
        }
    }
    class GPRSINT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Data must contain at least two comma-separated fields, or `arr[1]` throws; fields
            // after the second are dropped. For example, "A,B,C" sends "123456A,B". No command
            // token is added, so the first field acts as the token.
            string[] arr = parameters.Param.Data.Split(',');
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456{0},{1}", arr[0], arr[1])),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class GPRS_OFF : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("123456S0"),
                CanReply = ReplyEnum.NO
            };
        }
    }
    /// <summary>
    /// Appends the parameter after "GSM", in the same way `AGPS_SET` appends after "AGPS".
    /// </summary>
    class LBSSWICTH : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var str = parameters.Param.Data;
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456GSM{0}", str)),
                CanReply = ReplyEnum.NO

            };
        }
    }
    class LEDSWITCH : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var str = parameters.Param.Data;
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456LED{0}", str)),
                CanReply = ReplyEnum.NO

            };
        }
    }
    /// <summary>
    /// 远程侦听设置
    /// </summary>
    class LISTEN_SET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Same pattern as `DEEP_SLEEP_SET`, using the "P" token.
            var param = parameters.Param.Data;
            string extendMacName = parameters.GetExtend("MacName");
            if (extendMacName == "P20")
            {
                return new CmdResultData()
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456P{0}", param)),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 102 },
                };
            }            
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(String.Format("123456P{0}", param)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class MAXSPEED : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // Parses an integer in the current culture and zero-pads it to at least three digits.
            // So "80" gives "080" and "5" gives "005", but "1200" stays "1200" and "-5" gives
            // "-005". Non-integer text throws `FormatException`.
            var str = int.Parse(parameters.Param.Data).ToString("D3");
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456J1,{0}", str)),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class MOVE_ALARM_CLOSE : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes("123456R0"),
                CanReply = ReplyEnum.NO
            };
        }
    }
    class MOVE_ALARM_SET : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // The value is scaled by 10, truncated toward zero by the int cast, and padded to two
            // digits. So "1.5" gives "15", "0.35" gives 3.5, then "03", and "12" gives "120".
            // Parsing uses the current culture, and a result beyond int range throws
            // `OverflowException`.
            var str = ((int)(decimal.Parse(parameters.Param.Data, NumberStyles.Float | NumberStyles.AllowThousands) * 10m)).ToString("D2");
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("123456R1,{0}", str)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
