/*
 * Builds the continuous-recording command "CXLY", with one branch for the G410 and X9a–X9d group
 * and one for all other models. Both send "CXLY,OFF#" to stop; they differ in how the start string
 * is formed.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 连续录音指令
    /// </summary>
    class REC_CON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var para = parameters.Param.GetParams();
            var MacName=parameters.GetExtend("MacName");
            if (MacName == "G410" || MacName == "X9a" || MacName == "X9b" || MacName == "X9c" || MacName == "X9d")
            {
                var datastr = string.Empty;
                // For this group a fixed 60 follows the raw data, so "5" gives "CXLY,5,60#". Only
                // the exact text "OFF" selects the stop form.
                datastr = parameters.Param.Data == "OFF" ? "CXLY,OFF#" : $"CXLY,{parameters.Param.Data},60#";
                return new CmdResultData
                {
                    Data = Assembles.Assemble(datastr),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // This test uses the first item from GetParams rather than the whole text, while
                // the start string reuses the full raw data, e.g. "5,20" gives "CXLY,5,20#".
                if (para[0] == "OFF")
                {
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble("CXLY,OFF#"),
                        RespondCode = new byte[]{21},
                        CanReply = ReplyEnum.YES
                    };
                }
                else
                {
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble($"CXLY,{parameters.Param.Data}#"),
                        RespondCode = new byte[]{21},
                        CanReply = ReplyEnum.YES
                    };
                }
            }
        }
    }
}
