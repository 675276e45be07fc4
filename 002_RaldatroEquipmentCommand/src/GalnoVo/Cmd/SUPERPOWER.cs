/*
 * Builds "MODE,3,<data>,1,1,1#" as ASCII bytes through the three-argument Assemble overload, so
 * data "60" gives "MODE,3,60,1,1,1#". It adds an IsRepeat flag to ExtData, sets code 21 and
 * expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 超级省电模式
    /// </summary>
    class SUPERPOWER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var dic = new Dictionary<string, string>();
            dic["IsRepeat"] = "1";  //去重

            return new CmdResultData
            {
                Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"MODE,3,{parameters.Param.Data},1,1,1#"), 0x01),
                RespondCode = new byte[] { 21 },
                CanReply = ReplyEnum.YES,
                ExtData = dic
            };//A6 06 00 09 08 4D 4F 00 96 A4
        }
    }
}
