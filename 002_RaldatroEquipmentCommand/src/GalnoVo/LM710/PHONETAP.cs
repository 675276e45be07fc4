/*
 * Builds the answer-call command as plain ASCII "*HQ,<Macid>,JT,<param>#", passing the parameter
 * data through as given and expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class PHONETAP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},JT,{1}#", parameters.Macid, parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
