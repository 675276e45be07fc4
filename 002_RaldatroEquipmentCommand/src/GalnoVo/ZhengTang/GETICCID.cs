/*
 * Requests the SIM identity from the device in one of two formats chosen by the MacName extended
 * parameter; both branches set CanReply to YES.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.ZhengTang
{
    internal class GETICCID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = "IMSI#";
            string macname = parameters.GetExtend("MacName");
            // These five names get a global command: ICCID# as ASCII between a leading 0x80 and a
            // trailing 1 byte, with reply code 0x15 and IsRepeat "1". Any other name gets the
            // framed "IMSI#" text with no reply code set.
            if (macname == "G410" || macname == "X9a" || macname == "X9b" || macname == "X9c" || macname=="X9d")
            {
                var extData = new Dictionary<string, string>();
                extData["IsRepeat"] = "1";
                return new CmdResultData
                {
                    Data = Assembles.Assemble((byte)0x80,Encoding.ASCII.GetBytes("ICCID#"),(byte)1),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES,
                    ExtData = extData
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(data),
                    CanReply = ReplyEnum.YES
                };
            }
        }
    }
}
