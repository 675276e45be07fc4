/*
 * Builds ASCII commands for another device family, framed as "$$", a two-character code,
 * comma-separated fields and "**". Four classes send fixed frames. Their `RespondCode` byte equals
 * the frame code read as hexadecimal, for example 1b gives 27. `SETCFG` assembles its frame from
 * the parameter list and adds a length field. Every command expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.QB.Cmd
{
    class FACDEF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("$$1f,0**"),
                RespondCode = new byte[] { (byte)31 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    class GPS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("$$1b,2,#1**"),
                RespondCode = new byte[] { (byte)27 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    class GPSOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("$$1c,0**"),
                RespondCode = new byte[] { (byte)28 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    class RESETNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes("$$1d,0**"),
                RespondCode = new byte[] { (byte)29 },
                CanReply = ReplyEnum.YES
            };
        }
    }
    class SETCFG : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The first element is kept as text, and all later ones are treated as numbers.
            var arr = parameters.Param.GetParams();
            var arrlist = new List<String>();
            // Every value after the first must parse as an invariant-culture double, or Parse
            // throws.
            foreach (var item in arr.Skip(1))
            {
                // Each number is reformatted with exactly two decimals, independent of the machine
                // culture. So "2.5" gives "2.50" and "3" gives "3.00".
                arrlist.Add(double.Parse(item, CultureInfo.InvariantCulture).ToString("f2", CultureInfo.InvariantCulture));
            }

            // With only one element, the join is empty and the result ends in "#". For example,
            // ["A"] gives "A#".
            var ret = string.Format("{0}#{1}", arr[0], string.Join("#", arrlist.ToArray()));

            // The length field counts the characters of the payload in decimal. For example,
            // "A#1.00#2.50" has 11 characters and produces "$$2a,11,A#1.00#2.50**".
            var cmd = string.Format("$$2a,{0},{1}**", ret.Length, ret);

            // The reply is matched with code 31, the same code `FACDEF` uses.
            return new CmdResultData()
            {
                Data = System.Text.Encoding.ASCII.GetBytes(cmd),
                RespondCode = new byte[] { (byte)31 },
                CanReply = ReplyEnum.YES
            };
        }
    }
}
