/*
 * Builds the LM710 restart command as plain ASCII "*HQ,<Macid>,CQ#". It takes no parameter data
 * and expects no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class RESETNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},CQ#", parameters.Macid)),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
