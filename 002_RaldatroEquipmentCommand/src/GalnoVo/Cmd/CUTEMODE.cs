/*
 * Builds a "MODE,2,<data>...#" command in one of three shapes chosen by MacName. JT371 appends
 * ",1,1,1,1" and uses the string overload. G410 and X9a to X9d append the same suffix but go
 * through the 128/1 byte overload and add IsRepeat "1" to ExtData. Every other model sends just
 * "MODE,2,<data>#". All three expect a reply with respond code 0x15.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 特殊定位模式
    /// </summary>
    internal class CUTEMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            // For example, Param.Data "60" gives "MODE,2,60,1,1,1,1#".
            if (mac == "JT371") {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble($"MODE,2,{parameters.Param.Data},1,1,1,1#"),
                        RespondCode = new byte[] { 0x15 },
                        CanReply = ReplyEnum.YES
                    };
                }

            // This model list matches the one in MESSAGETOUC and PARAM, which wrap their text the
            // same way.
            if (mac == "G410" || mac == "X9a" || mac == "X9b" || mac == "X9c" || mac == "X9d")
            {
                System.Collections.Generic.Dictionary<string, string> dic_list = new System.Collections.Generic.Dictionary<string, string>();
                dic_list["IsRepeat"] = "1";
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"MODE,2,{parameters.Param.Data},1,1,1,1#"),1),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic_list
                };
            }

            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"MODE,2,{parameters.Param.Data}#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
        }
    }
}
