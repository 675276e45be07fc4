/*
 * Builds the timing command in one of three formats chosen by the MacName extended parameter.
 * Every branch carries the parameter data unchanged.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            // Names are compared exactly and case-sensitively. These four get the framed
            // "TIMER,<param>#" form and expect reply code 0x15.
            if (mac == "CT-GS02B" || mac == "CT-ZT06W" || mac == "CT-A7W" || mac == "CT-A7")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(string.Format("TIMER,{0}#", parameters.Param.Data)),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            // These four names get the framed "SWMODE,1,<param>#" form, for example "60" gives
            // "SWMODE,1,60#", also with reply code 0x15.
            if (mac == "X2" || mac == "GW005A_L" || mac == "GW005B"||mac=="G29")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(string.Format("SWMODE,1,{0}#", parameters.Param.Data)),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }

            // Any name not matched above falls back to plain "*HQ,<Macid>,WKMD,<param>#" text with
            // no reply.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},WKMD,{1}#", parameters.Macid, parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
