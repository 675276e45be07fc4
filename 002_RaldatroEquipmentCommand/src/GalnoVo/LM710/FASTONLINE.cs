/*
 * Builds the LM710 fast-online work mode as plain ASCII "*HQ,<Macid>,WKMD,0#", without Assembles
 * framing, and expects no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class FASTONLINE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},WKMD,0#", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
