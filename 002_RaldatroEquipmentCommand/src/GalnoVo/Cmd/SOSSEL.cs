/*
 * Sends a fixed "SOS#" payload as ASCII bytes through the three-argument Assemble overload,
 * ignoring parameters. Both branches produce the same data, response code 21 and reply flag. The
 * only difference is that the G410 and X9a–X9d group also carries an IsRepeat flag in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// sos求救
    /// </summary>
    class SOSSEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // Removing this branch would drop only the ExtData flag for these models.
            if (MacName == "G410" || MacName == "X9a" || MacName == "X9b" || MacName == "X9c" || MacName == "X9d")
            {
                var dic = new Dictionary<string, string>();
                dic["IsRepeat"] = "1";  //去重
                return new CmdResultData
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes("SOS#"), 0x01),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes("SOS#"), 0x01),
                    RespondCode = new byte[]{21},
                    CanReply=ReplyEnum.YES
                }; //A6 06 00 02 00 53 4F 00 76 AF
            }
        }
    }
}
